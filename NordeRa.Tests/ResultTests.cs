/*
 * Exercises result blocks, result value blocks and rigid transformation blocks through xUnit
 * facts. Result and transformation blocks hold, for each state id, a list of ids of value blocks,
 * and the facts read those lists back by state index. The value block facts check how the declared
 * dimension and the item id mapping decide which values are accepted, and that checkValidity
 * passes only once a target block id is set. Refused calls return false and leave the stored
 * values as they were.
 */
using System;
using Ixrivex.NordeRa;
using Ixrivex.NordeRa.VTFx;
using Xunit;
using static Arrays;
using Dim = Ixrivex.NordeRa.VTFx.ResultValuesBlock.ResultValueDimension;

public class ResultTests {
  [Fact]
  public void ResultBlockWithStatesAndAttributesIsReadBack() {
    ResultBlock b = new ResultBlock(5, ResultBlock.ResultType.DISPLACEMENT, ResultBlock.ResultMapping.NODE_MAPPING);
    Assert.Equal(ResultBlock.ResultType.DISPLACEMENT, b.Type);
    Assert.Null(b.Name);
    // Disposing the Str that Name returns leaves later reads intact, so each read gives back its
    // own object.
    b.Name = new Str("Displacement");
    Assert.Equal("Displacement", b.Name.ToString());
    b.Name.Dispose();
    Assert.Equal("Displacement", b.Name.ToString());
    // ResultId stays -1 and is separate from the block id 5 passed to the constructor.
    Assert.Equal(-1, b.ResultId);
    Assert.Equal(1f, b.defaultDisplacementScaleFactor());
    Assert.Equal(ResultBlock.StrainType.STRAINTYPE_NONE, b.strainType());
    Assert.True(b.addResultValuesBlock(100, 10));
    Assert.True(b.addResultValuesBlock(101, 20));
    // The state is given by id 20, and the list stored for it is replaced, so 101 is dropped.
    Assert.True(b.setResultValuesBlocks(Ints(102, 103), 20));
    Assert.Equal(2u, b.StateCount);
    Assert.Equal(1u, b.stateIndex(20));
    Assert.Equal(10, b.stateId(0));
    Assert.Equal(new[] { 102, 103 }, Read(b.resultValuesBlocks(1)));
    // Index 2 is past both states, and the call returns an empty list here rather than throwing.
    Assert.Empty(Read(b.resultValuesBlocks(2)));
    // Without a state id, the ids are spread one per state in state order, so index 1 gets 201.
    Assert.True(b.setResultValuesBlocks(Ints(200, 201)));
    Assert.Equal(new[] { 201 }, Read(b.resultValuesBlocks(1)));
    b.addAttribute(new Str("unit"), new Str("mm"));
    b.addAttribute(new Str("source"), new Str("solver"));
    // Adding a key again overwrites its value but keeps its first position, so "source" stays
    // second among two names.
    b.addAttribute(new Str("unit"), new Str("m"));
    Assert.Equal("m", b.attribute(new Str("unit")).ToString());
    // A key that was never added gives an empty string instead of null.
    Assert.Equal("", b.attribute(new Str("none")).ToString());
    StrArr names = b.attributeNames();
    Assert.Equal(2, names.Count);
    Assert.Equal("source", names[1].ToString());
    Assert.True(b.checkValidity());
  }

  [Fact]
  public void ResultBlockRulesAndErrors() {
    // A block id of -1 fails validation.
    ResultBlock b = new ResultBlock(-1, ResultBlock.ResultType.SCALAR, ResultBlock.ResultMapping.ELEMENT_MAPPING);
    Assert.False(b.checkValidity());
    // An empty list is stored for state 3, but the block is still not valid.
    Assert.True(b.setResultValuesBlocks(new IntArr(), 3));
    Assert.False(b.checkValidity());
    // Two ids cannot be spread over the single state, so the call is refused.
    Assert.False(b.setResultValuesBlocks(Ints(1, 2)));
    Assert.Throws<ApplicationException>(() => b.resultValuesBlocks(0));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.stateIndex(4));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.stateId(1));
  }

  [Fact]
  public void NodeResultsWithItemIdsAndElementResultsByPosition() {
    ResultValuesBlock nodes = new ResultValuesBlock(100, Dim.VECTOR3D, true);
    Assert.Equal(1, nodes.HasMapToItemIds);
    Assert.True(nodes.addResultValue3d(1, 2, 3, 10));
    Assert.True(nodes.addResultValue3d(4, 5, 6, 20));
    // Each 3D value adds three floats, so two vectors give 6; each item id is stored once per
    // vector.
    Assert.Equal(6, nodes.resultValues().Count);
    Assert.Equal(new[] { 10, 20 }, Read(nodes.mapToItemIds()));
    Assert.True(nodes.checkValidity());

    ResultValuesBlock elements = new ResultValuesBlock(101, Dim.SCALAR1D, false);
    Assert.True(elements.allocateResultValues(2));
    Assert.True(elements.addResultValue1d(0.5f));
    // Allocating space for 2 and adding only 1 value does not by itself make the block invalid;
    // setting the target block id below is what changes the result.
    Assert.False(elements.checkValidity());
    Assert.Equal(-1, elements.mapToBlockId());
    Assert.True(elements.setMapToBlockId(2, Block.BlockType.ELEMENTS));
    Assert.Equal(2, elements.mapToBlockId());
    Assert.True(elements.checkValidity());
    FloatArr values = new FloatArr();
    values.Add(1); values.Add(2);
    Assert.True(elements.setResultValues(values));
    Assert.Equal(2f, elements.resultValues()[1]);
  }

  [Fact]
  public void ResultValuesBlockRefusesWhatDoesNotFit() {
    ResultValuesBlock b = new ResultValuesBlock(1, Dim.VECTOR3D, true);
    Assert.False(b.checkValidity());
    // A 1D value does not fit a VECTOR3D block.
    Assert.False(b.addResultValue1d(1, 5));
    // A block that maps to item ids refuses a value given without an item id.
    Assert.False(b.addResultValue3d(1, 2, 3));
    Assert.False(b.allocateResultValues(-1));
    Assert.False(b.setMapToBlockId(-1, Block.BlockType.NODES));
    // GEOMETRY is not accepted as a target block type.
    Assert.False(b.setMapToBlockId(1, Block.BlockType.GEOMETRY));
    FloatArr values = new FloatArr();
    values.Add(1); values.Add(2); values.Add(3);
    Assert.False(b.setResultValues(values));
    // Three floats with two ids are accepted, but checkValidity then fails because one vector does
    // not match two ids.
    Assert.True(b.setResultValues(values, Ints(7, 8)));
    Assert.False(b.checkValidity());
    values.Add(4);
    // Four floats are not a whole number of 3D vectors, so the call fails and the earlier three
    // values stay.
    Assert.False(b.setResultValues(values, Ints(7)));
    Assert.Equal(3, b.resultValues().Count);
  }

  [Fact]
  public void TransformationBlockWithTwoStatesAndAMatrix() {
    TransformationResultBlock b = new TransformationResultBlock(7);
    b.Name = new Str("Rigid");
    b.Name.Dispose();
    Assert.Equal("Rigid", b.Name.ToString());
    Assert.False(b.checkValidity());
    Assert.True(b.addTransformationResultValuesBlock(70, 1));
    Assert.True(b.setTransformationResultValuesBlocks(Ints(71, 72), 2));
    Assert.Equal(2u, b.StateCount);
    Assert.Equal(2, b.transformationResultValuesBlockCount(b.stateIndex(2)));
    // A state index past the stored states gives a count of 0 instead of throwing.
    Assert.Equal(0, b.transformationResultValuesBlockCount(5));
    Assert.Equal(new[] { 70 }, Read(b.transformationResultValuesBlocks(0)));
    Assert.True(b.checkValidity());

    TransformationResultValuesBlock values = new TransformationResultValuesBlock(70);
    values.Matrix.Dispose();
    // A new block starts with 1.0 at row 2, column 2, and disposing the matrix that was read back
    // does not change the stored one.
    Assert.Equal(1.0, values.Matrix.rowCol(2, 2));
    Mat4d m = new Mat4d();
    m.setRowCol(0, 3, 5.0);
    values.Matrix = m;
    // Assigning Matrix stores a copy, so changing m afterwards leaves the stored value at 5.0.
    m.setRowCol(0, 3, 6.0);
    Assert.Equal(5.0, values.Matrix.rowCol(0, 3));
    uint type;
    Assert.Equal(-1, values.mapToBlockId(out type));
    // Before a target is set, the id is -1 and the type comes out as 0.
    Assert.Equal(0u, type);
    Assert.False(values.checkValidity());
    // A transformation can target element blocks but not node blocks.
    Assert.False(values.setMapToBlockId(2, Block.BlockType.NODES));
    Assert.True(values.setMapToBlockId(2, Block.BlockType.ELEMENTS));
    Assert.Equal(2, values.mapToBlockId(out type));
    Assert.Equal(Block.BlockType.ELEMENTS, (Block.BlockType)type);
    Assert.True(values.checkValidity());
  }
}
