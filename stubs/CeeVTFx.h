// Stand-in for the native library behind the Ixrivex.NordeRa.VTFx wrappers, which can't be had.
// The arrays and the base of the nine blocks, shared by the stand-in's VTFx files.
#pragma once
#include "CeeCore.h"

typedef std::vector<int> IntArr;
typedef std::vector<float> FloatArr;
typedef std::vector<Vec3f> Vec3fArr;
typedef std::vector<unsigned> UIntArr;
typedef std::vector<Str> StrArr;
typedef std::vector<int> ElementTypeArr;

struct Block {
  virtual ~Block() {}
  virtual bool checkValidity() const = 0;
};

// The numbers of Block.BlockType.
enum BlockType { NODES = 1, ELEMENTS, GEOMETRY, GEOMETRY_INFO, STATE_INFO, RESULT, RESULT_VALUES,
                 TRANSFORMATION_RESULT, TRANSFORMATION_RESULT_VALUES };
