// Stand-in for the native library behind the Ixrivex.NordeRa.VTFx wrappers, which can't be had.
// The arrays and the base of the nine blocks, shared by the stand-in's VTFx files.
#pragma once
#include "CeeCore.h"
#include <ostream>
#include <type_traits>

typedef std::vector<int> IntArr;
typedef std::vector<float> FloatArr;
typedef std::vector<Vec3f> Vec3fArr;
typedef std::vector<unsigned> UIntArr;
typedef std::vector<Str> StrArr;
typedef std::vector<int> ElementTypeArr;

struct Block {
  int id;
  explicit Block(int id = -1) : id(id) {}
  virtual ~Block() {}
  virtual bool checkValidity() const = 0;
  virtual int type() const = 0;
  // Writes every value that the block holds, for the file.
  virtual void write(std::ostream &out) const = 0;
};

// Writes values for the file, each after a space: a number as text, a string as its byte count,
// ':' and its bytes, so that any text survives, and an array as its count and its items.
template <class T> void put(std::ostream &out, const T &v) {
  if constexpr (std::is_arithmetic_v<T>) out << ' ' << +v;
  else if constexpr (std::is_same_v<T, Str>) out << ' ' << v.size() << ':' << v;
  else if constexpr (std::is_same_v<T, Vec3f>) { put(out, v.x); put(out, v.y); put(out, v.z); }
  else { put(out, v.size()); for (const auto &item : v) put(out, item); }
}
template <class T, class... Rest> void put(std::ostream &out, const T &v, const Rest &...rest) {
  put(out, v);
  put(out, rest...);
}

// The numbers of Block.BlockType.
enum BlockType { NODES = 1, ELEMENTS, GEOMETRY, GEOMETRY_INFO, STATE_INFO, RESULT, RESULT_VALUES,
                 TRANSFORMATION_RESULT, TRANSFORMATION_RESULT_VALUES };
