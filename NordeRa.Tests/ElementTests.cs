/*
 * Exercises NodeBlock and ElementBlock through their public calls. The tests build blocks node by
 * node or in bulk, read counts, ids and groups back, and check refusals that leave a block
 * unchanged. Helpers from Arrays build IntArr inputs and turn results into int arrays for
 * comparison. The last tests cover the static topology lookups for a quadratic volume type and the
 * face-by-face layout of POLYHEDRONS elements.
 */
using System;
using Ixrivex.NordeRa;
using Ixrivex.NordeRa.VTFx;
using Xunit;
using static Arrays;
using ET = Ixrivex.NordeRa.VTFx.ElementBlock.ElementType;

public class ElementTests {
  [Fact]
  public void NodeBlockIsBuiltAndReadBack() {
    // The second argument says whether nodes carry ids; here each addNode passes one, and nodeIds
    // returns them in insertion order.
    NodeBlock b = new NodeBlock(1, true);
    Assert.True(b.addNode(0, 0, 0, 10));
    Assert.True(b.addNode(new Vec3f(1, 0, 0), 20));
    Assert.True(b.addNode(1, 1, 0, 30));
    Assert.Equal(3u, b.NodeCount);
    // nodeIndex maps an id to its position: 20 was added second, so it is at index 1, and an
    // unknown id gives -1.
    Assert.Equal(1, b.nodeIndex(20));
    Assert.Equal(-1, b.nodeIndex(99));
    Assert.Equal(new[] { 10, 20, 30 }, Read(b.nodeIds()));
    using (Vec3fArr nodes = b.nodes()) {
      Assert.Equal(1f, nodes[2].y());
    }
    Assert.True(b.checkValidity());
  }

  [Fact]
  public void NodeBlockRefusesWhatDoesNotFit() {
    NodeBlock plain = new NodeBlock(1, false);
    // An empty block fails validity, and ids passed to a block made without them are refused, both
    // node by node and in bulk.
    Assert.False(plain.checkValidity());
    Assert.False(plain.addNode(0, 0, 0, 5));
    FloatArr floats = new FloatArr();
    for (int i = 0; i < 6; i++) floats.Add(i);
    Assert.False(plain.setNodes(floats, Ints(1, 2)));
    Assert.True(plain.allocateNodes(10));
    // Six floats are read as two x, y, z triples, so NodeCount is 2 and the block keeps no ids.
    Assert.True(plain.setNodes(floats));
    Assert.Equal(2u, plain.NodeCount);
    Assert.Empty(Read(plain.nodeIds()));
    floats.Add(7);
    // Seven floats are not a whole number of triples, so setNodes fails and the two earlier nodes
    // stay.
    Assert.False(plain.setNodes(floats));
    Assert.Equal(2u, plain.NodeCount);

    NodeBlock withIds = new NodeBlock(2, true);
    // A block with ids refuses a node without one, and refuses a bulk set whose id list is missing
    // or shorter than the node list.
    Assert.False(withIds.addNode(0, 0, 0));
    Vec3fArr vectors = new Vec3fArr();
    vectors.Add(new Vec3f(0, 0, 0));
    vectors.Add(new Vec3f(1, 0, 0));
    Assert.False(withIds.setNodes(vectors));
    Assert.False(withIds.setNodes(vectors, Ints(1)));
    // Duplicate ids pass setNodes but make checkValidity fail.
    Assert.True(withIds.setNodes(vectors, Ints(4, 4)));
    Assert.False(withIds.checkValidity());
  }

  [Fact]
  public void ElementBlockWithTwoTypesIsReadBackByGroups() {
    // Made with element ids and without referring to nodes by id; NodeBlockId starts at -1 until
    // it is set.
    ElementBlock b = new ElementBlock(2, true, false);
    Assert.Equal(-1, b.NodeBlockId);
    Assert.True(b.addElement(ET.TRIANGLES, Ints(0, 1, 2), 100));
    Assert.True(b.addElements(ET.QUADS, Ints(0, 1, 2, 3, 4, 5, 6, 7), Ints(101, 102)));
    int[] nodes = { 1, 2, 3 };
    // out nodes[0] with count 3 passes the array's first element by reference, so the three ints
    // 1, 2, 3 become one triangle's nodes, as the group read-back below confirms.
    Assert.True(b.addElement(ET.TRIANGLES, out nodes[0], 3, 103));
    Assert.Equal(4u, b.ElementCount);
    // 14 = 2 triangles × 3 + 2 quads × 4; groups follow the order in which each type first
    // appears, so the quads form group 1 although they were added between the triangles.
    Assert.Equal(14u, b.ElementNodeCount);
    Assert.Equal(2u, b.ElementGroupCount);
    Assert.Equal(ET.QUADS, b.elementGroupType(1));
    Assert.Equal(2u, b.elementGroupElementCount(0));
    Assert.Equal(6u, b.elementGroupElementNodeCount(0));
    IntArr groupNodes = Ints(9), ids = new IntArr(), indices = new IntArr();
    // groupNodes starts holding 9, and the expected content shows the read replaces it rather than
    // appending to it.
    Assert.True(b.elementGroup(0, groupNodes, ids));
    Assert.Equal(new[] { 0, 1, 2, 1, 2, 3 }, Read(groupNodes));
    Assert.Equal(new[] { 100, 103 }, Read(ids));
    Assert.True(b.elementIndices(0, indices));
    // Gives the insertion positions of the group's elements: the triangles were added first and
    // fourth, so the positions are 0 and 3.
    Assert.Equal(new[] { 0, 3 }, Read(indices));
    // Validity needs a node block id; once one is set it passes, and a second element with id 100
    // makes it fail again.
    Assert.False(b.checkValidity());
    b.NodeBlockId = 1;
    Assert.True(b.checkValidity());
    Assert.True(b.addElement(ET.TRIANGLES, Ints(0, 1, 2), 100));
    Assert.False(b.checkValidity());
  }

  [Fact]
  public void ElementBlockRefusesWhatDoesNotFit() {
    ElementBlock b = new ElementBlock(3, false, true);
    Assert.True(b.ReferNodesByIds);
    Assert.False(b.HasElementIds);
    // Each of these is refused: a node count that does not fit the type, such as three nodes for a
    // quad or four for triangles; an id or id list passed to a block without element ids; and six
    // nodes given to one triangle.
    Assert.False(b.addElement(ET.QUADS, Ints(0, 1, 2)));
    Assert.False(b.addElements(ET.TRIANGLES, Ints(0, 1, 2, 3)));
    Assert.False(b.addElement(ET.TRIANGLES, Ints(0, 1, 2), 7));
    Assert.False(b.addElements(ET.TRIANGLES, Ints(0, 1, 2), new IntArr()));
    Assert.False(b.addElement(ET.TRIANGLES, Ints(0, 1, 2, 3, 4, 5)));
    Assert.Equal(0u, b.ElementCount);
    ElementTypeArr types = new ElementTypeArr();
    types.Add(ET.BEAMS);
    types.Add(ET.POINTS);
    // One type is given per element; three nodes are accepted for the beam and point, and the
    // four-node call leaves the count at 2.
    b.setElements(types, Ints(0, 1, 2));
    Assert.Equal(2u, b.ElementCount);
    b.setElements(types, Ints(0, 1, 2, 3));
    Assert.Equal(2u, b.ElementCount);

    ElementBlock withIds = new ElementBlock(4, true, false);
    // With element ids required, two beams need two ids, so a missing list or a single id is
    // refused.
    Assert.False(withIds.addElements(ET.BEAMS, Ints(0, 1, 1, 2)));
    Assert.False(withIds.addElements(ET.BEAMS, Ints(0, 1, 1, 2), Ints(1)));
    Assert.Equal(0u, withIds.ElementCount);
  }

  [Fact]
  public void GroupIndexPastTheCount() {
    ElementBlock b = new ElementBlock(5, false, false);
    b.addElement(ET.POINTS, Ints(0));
    // For group index 1 the calls that fill arrays return false, while the calls that return a
    // value throw; group 0 holds points, so the polyhedron call also returns false for it.
    Assert.False(b.elementGroup(1, new IntArr(), new IntArr()));
    Assert.False(b.elementIndices(1, new IntArr()));
    Assert.False(b.polyhedronsFaceCounts(0, new IntArr()));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.elementGroupType(1));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.elementGroupElementCount(1));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.elementGroupElementNodeCount(1));
  }

  [Fact]
  public void TopologyOfAQuadraticVolumeType() {
    // HEXAHEDRONS_20 has 20 nodes and six surfaces; QUADS_9 is no volume and counts as one
    // surface; POLYHEDRONS has no fixed node count and reports 0.
    Assert.Equal(20u, ElementBlock.nodesPerElement(ET.HEXAHEDRONS_20));
    Assert.True(ElementBlock.isVolumeElement(ET.HEXAHEDRONS_20));
    Assert.False(ElementBlock.isVolumeElement(ET.QUADS_9));
    Assert.Equal(0u, ElementBlock.nodesPerElement(ET.POLYHEDRONS));
    Assert.Equal(6u, ElementBlock.surfacesPerElement(ET.HEXAHEDRONS_20));
    Assert.Equal(1u, ElementBlock.surfacesPerElement(ET.QUADS_9));
    UIntArr bottom = ElementBlock.elementSurface(ET.HEXAHEDRONS_20, 0);
    uint[] read = new uint[bottom.Count];
    for (int i = 0; i < read.Length; i++) read[i] = bottom[i];
    // Surface 0 of the 20-node hexahedron lists eight node positions; the only surface of QUADS_9
    // keeps all nine; index 6 is past the six surfaces and throws.
    Assert.Equal(new uint[] { 0, 3, 2, 1, 11, 10, 9, 8 }, read);
    Assert.Equal(9, ElementBlock.elementSurface(ET.QUADS_9, 0).Count);
    Assert.Throws<ArgumentOutOfRangeException>(() => ElementBlock.elementSurface(ET.HEXAHEDRONS_20, 6));
  }

  [Fact]
  public void PolyhedronIsReadBackThroughThePolyhedronCalls() {
    ElementBlock b = new ElementBlock(6, false, false);
    // A tetrahedron of nodes 5, 6, 7, 8 as a polyhedron of four triangles.
    Assert.True(b.addElement(ET.POLYHEDRONS, Ints(4, 3, 5, 7, 6, 3, 5, 6, 8, 3, 6, 7, 8, 3, 7, 5, 8)));
    // This face count of 2 is followed by only one face, so the element is refused and the first
    // polyhedron stays alone.
    Assert.False(b.addElement(ET.POLYHEDRONS, Ints(2, 3, 5, 7, 6)));
    // Counts the four distinct nodes, not the twelve entries spread over the faces.
    Assert.Equal(4u, b.ElementNodeCount);
    IntArr a = new IntArr();
    // The same IntArr is reused, and each call's output replaces its earlier content.
    Assert.True(b.polyhedronsFaceCounts(0, a));
    Assert.Equal(new[] { 4 }, Read(a));
    Assert.True(b.polyhedronsFaceNodeCounts(0, a));
    Assert.Equal(new[] { 3, 3, 3, 3 }, Read(a));
    Assert.True(b.polyhedronsLocalNodes(0, a));
    // Local numbers index the distinct nodes in first-seen order 5, 7, 6, 8; for example, face 5,
    // 6, 8 becomes 0, 2, 3 and face 7, 5, 8 becomes 1, 0, 3.
    Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 2, 1, 3, 1, 0, 3 }, Read(a));
    Assert.True(b.polyhedronsElementNodeCounts(0, a));
    Assert.Equal(new[] { 4 }, Read(a));
    Assert.True(b.elementGroup(0, a, new IntArr()));
    Assert.Equal(new[] { 5, 7, 6, 8 }, Read(a));
  }
}
