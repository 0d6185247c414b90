/*
 * Checks the core wrappers against the native library: constants and the shared undefined vector,
 * UTF-8 round-tripping of text, filling and reading the array types, and native errors arriving as
 * the matching managed exceptions. Each fact creates its own native objects.
 */
using System;
using Ixrivex.NordeRa;
using Ixrivex.NordeRa.VTFx;
using Xunit;

public class CoreTests {
  [Fact]
  public void ConstantsComeFromNativeCode() {
    Assert.Equal(int.MinValue, CeeCore_module.UNDEFINED_INT);
    Assert.True(CeeCore_module.UNDEFINED_FLOAT_THRESHOLD > 0);
    using (Vec3d v = CeeCore_module.UNDEFINED_VECTOR) {
      Assert.True(v.x() > CeeCore_module.UNDEFINED_FLOAT_THRESHOLD);
    }
    // Disposing the wrapper leaves the shared sentinel intact.
    Vec3d again = CeeCore_module.UNDEFINED_VECTOR;
    Assert.True(again.x() > CeeCore_module.UNDEFINED_FLOAT_THRESHOLD);
    Assert.Equal(again.x(), again.z());
  }

  [Fact]
  public void StrRoundTripsNonAsciiText() {
    // Mixes characters of two, three and four UTF-8 bytes, the last a surrogate pair in C#, so
    // every UTF-8 length crosses in both directions.
    string text = "Blåbær – 応力 σ ✓ 🚀";
    using (Str s = new Str(text)) {
      Assert.Equal(text, s.ToString());
    }
  }

  [Fact]
  public void ArraysAreFilledAndReadBack() {
    IntArr ints = new IntArr();
    ints.Add(7); ints.Add(-3);
    Assert.Equal(2, ints.Count);
    Assert.Equal(-3, ints[1]);
    FloatArr floats = new FloatArr();
    floats.Add(1.5f);
    Assert.Equal(1.5f, floats[0]);
    Vec3fArr vectors = new Vec3fArr();
    vectors.Add(new Vec3f(1, 2, 3));
    using (Vec3f v = vectors[0]) {
      Assert.Equal(3f, v.z());
    }
    // Only checks that adding an enum value does not throw.
    new ElementTypeArr().Add(ElementBlock.ElementType.QUADS);
  }

  [Fact]
  public void NativeErrorsReachCSharpAsTheirExceptions() {
    IntArr ints = new IntArr();
    ints.Add(1);
    Assert.Throws<ArgumentOutOfRangeException>(() => ints[1]);
    Assert.Throws<ArgumentOutOfRangeException>(() => ints[-1]);
    Assert.Throws<ArgumentNullException>(() => new Vec3fArr().Add(null));
    ints.Dispose();
    // After Dispose the wrapper passes a zero pointer, which the test expects to come back as
    // ArgumentNullException.
    Assert.Throws<ArgumentNullException>(() => ints.Count);
    // The core library's errors reach its own intermediary class.
    using (Mat4d m = new Mat4d()) {
      // The identity holds 1 in the corner (3, 3) and 0 off the diagonal; the setter then changes
      // one cell.
      Assert.Equal(1.0, m.rowCol(3, 3));
      Assert.Equal(0.0, m.rowCol(0, 3));
      m.setRowCol(0, 3, 2.5);
      Assert.Equal(2.5, m.rowCol(0, 3));
      Assert.Throws<ArgumentOutOfRangeException>(() => m.rowCol(4, 0));
      Assert.Throws<ArgumentOutOfRangeException>(() => m.setRowCol(0, 4, 1));
    }
  }
}
