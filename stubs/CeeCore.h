// Stand-in for the native library behind the Ixrivex.NordeRa wrappers, which can't be had.
// Shared by libCeeCore.so and libCeeVTFx.so: the core types and the SWIG-style pending exceptions.
// Built with -fvisibility=hidden, so each library keeps its own callbacks and exports only EXPORT.
#pragma once
#include <cstdlib>
#include <cstring>
#include <string>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

typedef std::string Str;
struct Vec3f { float x, y, z; };
struct Vec3d { double x, y, z; };
struct Mat4d {
  double m[16];
  Mat4d() { for (int i = 0; i < 16; i++) m[i] = (i % 5 == 0) ? 1 : 0; }
};

// A new object holds one reference, the one of the wrapper that made it.
struct RefCountedObject {
  int refs = 1;
  virtual ~RefCountedObject() {}
  void addRef() { refs++; }
  void release() { if (--refs == 0) delete this; }
};

// The callbacks that the library's intermediary class registers when it loads.
typedef void (*ExceptionCallback)(const char *message);
typedef void (*ArgumentExceptionCallback)(const char *message, const char *paramName);
inline ExceptionCallback applicationException;
inline ArgumentExceptionCallback argumentNullException, argumentOutOfRangeException;
#define SWIG_REGISTER(name) \
  EXPORT void name(ExceptionCallback a, ArgumentExceptionCallback n, ArgumentExceptionCallback r) { \
    applicationException = a; argumentNullException = n; argumentOutOfRangeException = r; }

// Each raises the pending exception, then returns ret from the calling function.
#define NEED(p, ret) if (!(p)) { argumentNullException("Attempt to dereference null object", #p); return ret; }
#define IN_RANGE(i, n, ret) if ((size_t)(i) >= (size_t)(n)) { argumentOutOfRangeException("Index past the count", #i); return ret; }
#define FAIL(message, ret) { applicationException(message); return ret; }
