/*
 * Exercises the geometry and state description blocks through xUnit facts. Each fact builds a
 * block in memory, fills it through its add and set calls, and reads it back through counts and
 * indexed getters. Refused input shows up in two ways: add and set calls return false and the
 * counts read afterwards are unchanged, while getters given an index past the stored data throw
 * ArgumentOutOfRangeException. An empty block fails checkValidity, so each fact checks validity
 * again after filling.
 */
using System;
using Ixrivex.NordeRa;
using Ixrivex.NordeRa.VTFx;
using Xunit;
using static Arrays;

public class GeometryTests {
  [Fact]
  public void GeometryIsReadBackByStateIndex() {
    GeometryBlock b = new GeometryBlock(2);
    // An empty block is not valid until at least one element block is added.
    Assert.False(b.checkValidity());
    Assert.True(b.addElementBlock(0, 10, 1));
    Assert.True(b.addElementBlock(0, 11, 2));
    // The state id 5 is new, so it takes state index 1; geometry 0 has no entries at that index,
    // which is why partCount(0, 1) is 0.
    Assert.True(b.addElementBlockForState(1, 12, 5, 3));
    Assert.Equal(2u, b.GeometryCountPerState);
    Assert.Equal(2u, b.StateCount);
    Assert.Equal(2u, b.partCount(0, 0));
    Assert.Equal(0u, b.partCount(0, 1));
    IntArr ids = b.elementBlockIds(1, 1);
    Assert.Equal(1, ids.Count);
    Assert.Equal(12, ids[0]);
    // The state is given by id 5 and resolves to index 1. A null part id list is accepted here.
    Assert.True(b.setElementBlocksForState(0, Ints(20, 21, 22), 5, null));
    Assert.Equal(3u, b.partCount(0, 1));
    // Setting replaces the list instead of appending to it: geometry 0 at state index 0 drops from
    // two parts to one.
    Assert.True(b.setElementBlocks(0, Ints(30), Ints(4)));
    Assert.Equal(1u, b.partCount(0, 0));
    Assert.True(b.checkValidity());
  }

  [Fact]
  public void GeometryBlockRefusesABadIndexOrPartIds() {
    GeometryBlock b = new GeometryBlock(1);
    Assert.False(b.addElementBlock(1, 10, 1));
    Assert.False(b.addElementBlockForState(1, 10, 2, 1));
    Assert.False(b.setElementBlocks(1, Ints(10), null));
    // Two element block ids with only one part id do not match in count, so the call is refused.
    Assert.False(b.setElementBlocksForState(0, Ints(10, 11), 3, Ints(1)));
    Assert.Equal(0u, b.StateCount);
    Assert.Throws<ArgumentOutOfRangeException>(() => b.partCount(0, 0));
  }

  [Fact]
  public void PartsOfTwoGeometriesAreReadBack() {
    GeometryInfoBlock b = new GeometryInfoBlock(2);
    Assert.False(b.checkValidity());
    // The first argument is the geometry index and must be below the count given to the
    // constructor, as the throw in the last assertion shows.
    b.addPartInfo(0, 7, new Str("Wing"));
    b.addPartInfo(1, 8, new Str("Flügel"));
    b.addPartInfo(1, 9, new Str("Tail"));
    Assert.Equal(1u, b.partCount(0));
    Assert.Equal(2u, b.partCount(1));
    Assert.Equal(9, b.partId(1, 1));
    // Checks that a non-ASCII name reads back unchanged.
    Assert.Equal("Flügel", b.partName(1, 0).ToString());
    Assert.True(b.checkValidity());
    Assert.Throws<ArgumentOutOfRangeException>(() => b.partCount(2));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.partId(0, 1));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.addPartInfo(2, 1, new Str("x")));
  }

  [Fact]
  public void StatesAndAGroupAreReadBack() {
    StateInfoBlock b = new StateInfoBlock();
    Assert.True(b.addStateInfo(10, new Str("Step 1"), 0.5f, StateInfoBlock.ReferenceValueType.TIME));
    Assert.True(b.addStateInfo(20, new Str("Mode 2"), 12.5f, StateInfoBlock.ReferenceValueType.FREQUENCY));
    Assert.Equal(2u, b.StateCount);
    // stateIndex maps a state id to its position in order of addition, so id 20 gives 1.
    Assert.Equal(1u, b.stateIndex(20));
    Assert.Equal(10, b.stateId(0));
    Assert.Equal("Mode 2", b.stateName(1).ToString());
    Assert.Equal(12.5f, b.stateReferenceValue(1));
    Assert.Equal(StateInfoBlock.ReferenceValueType.FREQUENCY, b.stateReferenceValueType(1));
    Assert.True(b.addGroupInfo(1, new Str("All"), Ints(20, 10)));
    Assert.Equal(1u, b.groupCount());
    Assert.Equal(1, b.groupId(0));
    Assert.Equal("All", b.groupName(0).ToString());
    IntArr ids = b.groupStateIds(0);
    // Group state ids keep the order they were given in, not the order of the states.
    Assert.Equal(20, ids[0]);
    Assert.True(b.checkValidity());
  }

  [Fact]
  public void StateInfoRulesAndErrors() {
    StateInfoBlock b = new StateInfoBlock();
    b.addStateInfo(1, new Str("a"), 0, StateInfoBlock.ReferenceValueType.OTHER);
    // Refused because state id 2 was never added.
    Assert.False(b.addGroupInfo(1, new Str("g"), Ints(1, 2)));
    Assert.True(b.addGroupInfo(1, new Str("g"), Ints(1)));
    // Refused because group id 1 already exists, so the group count stays at 1.
    Assert.False(b.addGroupInfo(1, new Str("h"), Ints(1)));
    Assert.Equal(1u, b.groupCount());
    Assert.Throws<ArgumentOutOfRangeException>(() => b.stateIndex(2));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.stateId(1));
    Assert.Throws<ArgumentOutOfRangeException>(() => b.groupName(1));
    // Adding a duplicate state id succeeds, but the block then fails checkValidity.
    Assert.True(b.addStateInfo(1, new Str("b"), 0, StateInfoBlock.ReferenceValueType.OTHER));
    Assert.False(b.checkValidity());
    StateInfoBlock negative = new StateInfoBlock();
    negative.addStateInfo(-1, new Str("c"), 0, StateInfoBlock.ReferenceValueType.OTHER);
    // A negative state id also fails validation.
    Assert.False(negative.checkValidity());
  }
}
