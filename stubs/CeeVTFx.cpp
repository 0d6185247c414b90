// Stand-in for the native library behind Ixrivex.NordeRa.VTFx (libCeeVTFx.so), which can't be had.
// Each function carries the name of the vtfxPINVOKE member that calls it. This file: the arrays
// and the Block base; the blocks and the file have files of their own beside it.
#include "CeeVTFx.h"

SWIG_REGISTER(SWIGRegisterExceptionCallbacks_vtfx)

EXPORT void delete_Block(Block *b) { delete b; }
EXPORT unsigned Block_checkValidity(Block *b) { NEED(b, 0) return b->checkValidity(); }

#define ARRAY(A) \
  EXPORT void delete_##A(A *a) { delete a; } \
  EXPORT int A##_Count_get(A *a) { NEED(a, 0) return (int)a->size(); }
#define ADD(A, T) \
  EXPORT A *new_##A() { return new A(); } \
  EXPORT void A##_Add(A *a, T value) { NEED(a, ) a->push_back(value); }
#define GETITEM(A, T) \
  EXPORT T A##_getitem(A *a, int index) { NEED(a, T()) IN_RANGE(index, a->size(), T()) return (*a)[index]; }

ARRAY(IntArr) ADD(IntArr, int) GETITEM(IntArr, int)
ARRAY(FloatArr) ADD(FloatArr, float) GETITEM(FloatArr, float)
ARRAY(UIntArr) GETITEM(UIntArr, unsigned)
ARRAY(StrArr)
ARRAY(Vec3fArr)
EXPORT void delete_ElementTypeArr(ElementTypeArr *a) { delete a; }
ADD(ElementTypeArr, int)
EXPORT Vec3fArr *new_Vec3fArr() { return new Vec3fArr(); }
EXPORT void Vec3fArr_Add(Vec3fArr *a, Vec3f *value) { NEED(a, ) NEED(value, ) a->push_back(*value); }
EXPORT Vec3f *Vec3fArr_getitem(Vec3fArr *a, int index) {
  NEED(a, nullptr) IN_RANGE(index, a->size(), nullptr) return new Vec3f((*a)[index]);
}
EXPORT Str *StrArr_getitem(StrArr *a, int index) {
  NEED(a, nullptr) IN_RANGE(index, a->size(), nullptr) return new Str((*a)[index]);
}
