// Stand-in for the native library behind Ixrivex.NordeRa (libCeeCore.so), which can't be had.
// Each function carries the name of the CeeCore_modulePINVOKE member that calls it.
#include "CeeCore.h"
#include <climits>

SWIG_REGISTER(SWIGRegisterExceptionCallbacks_CeeCore_module)

// A float above the threshold counts as undefined; the undefined vector lies past it.
static Vec3d undefinedVector = {1e30, 1e30, 1e30};
EXPORT int UNDEFINED_INT_get() { return INT_MIN; }
EXPORT double UNDEFINED_FLOAT_THRESHOLD_get() { return 1e29; }
EXPORT Vec3d *UNDEFINED_VECTOR_get() { return &undefinedVector; }

EXPORT void delete_RefCountedObject(RefCountedObject *o) { NEED(o, ) o->release(); }
EXPORT void RefCountedObject_addRef(RefCountedObject *o) { NEED(o, ) o->addRef(); }

EXPORT Str *new_Str(const char *text) { NEED(text, nullptr) return new Str(text); }
EXPORT void delete_Str(Str *s) { delete s; }
EXPORT char *Str_ToString(Str *s) { NEED(s, nullptr) return strdup(s->c_str()); }

EXPORT Vec3f *new_Vec3f(float x, float y, float z) { return new Vec3f{x, y, z}; }
EXPORT void delete_Vec3f(Vec3f *v) { delete v; }
EXPORT float Vec3f_x(Vec3f *v) { NEED(v, 0) return v->x; }
EXPORT float Vec3f_y(Vec3f *v) { NEED(v, 0) return v->y; }
EXPORT float Vec3f_z(Vec3f *v) { NEED(v, 0) return v->z; }

EXPORT void delete_Vec3d(Vec3d *v) { delete v; }
EXPORT double Vec3d_x(Vec3d *v) { NEED(v, 0) return v->x; }
EXPORT double Vec3d_y(Vec3d *v) { NEED(v, 0) return v->y; }
EXPORT double Vec3d_z(Vec3d *v) { NEED(v, 0) return v->z; }

EXPORT Mat4d *new_Mat4d() { return new Mat4d(); }
EXPORT void delete_Mat4d(Mat4d *m) { delete m; }
EXPORT double Mat4d_rowCol(Mat4d *m, unsigned row, unsigned col) {
  NEED(m, 0) IN_RANGE(row, 4, 0) IN_RANGE(col, 4, 0) return m->m[row * 4 + col];
}
EXPORT void Mat4d_setRowCol(Mat4d *m, unsigned row, unsigned col, double value) {
  NEED(m, ) IN_RANGE(row, 4, ) IN_RANGE(col, 4, ) m->m[row * 4 + col] = value;
}
