/*
 * Test helpers that copy C# int arrays into IntArr lists and back, element by element in index
 * order.
 */
using Ixrivex.NordeRa.VTFx;

static class Arrays {
  public static IntArr Ints(params int[] values) {
    IntArr a = new IntArr();
    foreach (int v in values) a.Add(v);
    return a;
  }

  public static int[] Read(IntArr a) {
    int[] r = new int[a.Count];
    for (int i = 0; i < r.Length; i++) r[i] = a[i];
    return r;
  }
}
