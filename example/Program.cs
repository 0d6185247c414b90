// Writes a small model of two quads with a displacement result for two states into a new file,
// then opens the file again and prints what it holds.
using System;
using Ixrivex.NordeRa;
using Ixrivex.NordeRa.VTFx;
using File = Ixrivex.NordeRa.VTFx.File;

// The first command line argument, if there is one, sets the output path.
Str path = new Str(args.Length > 0 ? args[0] : "model.vtfx");
File file = new File();
// create reports failure by returning false, and the program then exits with code 1.
if (!file.create(path, new FileSettings())) {
  Console.Error.WriteLine("Can't create " + path);
  return 1;
}
Database database = new Database(file, new Str("Plate"), 1);
new Case(file, new Str("Plate under load"), 1, 1);

NodeBlock nodes = new NodeBlock(1, false);
// Lays the six nodes out on a 3 by 2 grid: x is i % 3 and y is i / 3, so node 4 sits at (1, 1).
for (int i = 0; i < 6; i++) nodes.addNode(i % 3, i / 3, 0);
database.writeBlock(nodes);

ElementBlock quads = new ElementBlock(1, false, false);
IntArr corners = new IntArr();
// Each group of four node indices is one quad, and the two quads share the edge between nodes 1
// and 4.
foreach (int n in new[] { 0, 1, 4, 3, 1, 2, 5, 4 }) corners.Add(n);
quads.addElements(ElementBlock.ElementType.QUADS, corners);
// Links the quads to node block 1, which was written above.
quads.NodeBlockId = 1;
database.writeBlock(quads);

StateInfoBlock states = new StateInfoBlock();
states.addStateInfo(1, new Str("Load 1"), 1, StateInfoBlock.ReferenceValueType.LOADCASE);
states.addStateInfo(2, new Str("Load 2"), 2, StateInfoBlock.ReferenceValueType.LOADCASE);
database.writeBlock(states);

GeometryBlock geometry = new GeometryBlock(1);
geometry.addElementBlock(0, 1, 1);
database.writeBlock(geometry);

ResultBlock displacement = new ResultBlock(1, ResultBlock.ResultType.DISPLACEMENT, ResultBlock.ResultMapping.NODE_MAPPING);
for (int state = 1; state <= 2; state++) {
  ResultValuesBlock values = new ResultValuesBlock(state, ResultValuesBlock.ResultValueDimension.VECTOR3D, false);
  // The z displacement is 0.01 times the state number times the node's x, so in state 2 the nodes
  // at x = 2 move by 0.04.
  for (int i = 0; i < 6; i++) values.addResultValue3d(0, 0, 0.01f * state * (i % 3));
  values.setMapToBlockId(1, Block.BlockType.NODES);
  database.writeBlock(values);
  // The values block id equals the state id, and each block is filed under its own state.
  displacement.addResultValuesBlock(state, state);
}
database.writeBlock(displacement);

file.addUserTextFile(new Str("readme.txt"), new Str("Two quads, two load cases."));
file.close();

File read = new File();
// The return value of open is not checked before the counts are read.
read.open(path);
Console.WriteLine("databases: " + read.DatabaseCount + ", cases: " + read.FileCaseCount + ", user text files: " + read.UserTextFileCount);
Console.WriteLine(read.userTextFileName(0) + ": " + read.userTextFileContent(0));
read.close();
return 0;
