// Stand-in for the native library behind Ixrivex.NordeRa.VTFx (libCeeVTFx.so), which can't be had.
// This file: ResultBlock, ResultValuesBlock, TransformationResultBlock and
// TransformationResultValuesBlock.
#include "CeeVTFx.h"

// What ResultBlock and TransformationResultBlock share: a name, a result id and a list of states,
// each with a state id and a list of values block ids.
struct StatesBlock : Block {
  struct State { int id; IntArr ids; };
  int resultId = -1;
  bool hasName = false;
  Str name;
  std::vector<State> states;
  explicit StatesBlock(int id) : Block(id) {}
  int type() const override { return TRANSFORMATION_RESULT; }
  void write(std::ostream &out) const override {
    put(out, resultId, hasName, name, states.size());
    for (const State &s : states) put(out, s.id, s.ids);
  }
  bool checkValidity() const override {
    for (const State &s : states)
      if (!s.ids.empty()) return true;
    return false;
  }
  bool set(const IntArr &ids, int stateId) {
    for (State &s : states)
      if (s.id == stateId) { s.ids = ids; return true; }
    states.push_back({stateId, ids});
    return true;
  }
  bool setEach(const IntArr &ids) {
    if (ids.size() != states.size()) return false;
    for (size_t i = 0; i < ids.size(); i++) states[i].ids = {ids[i]};
    return true;
  }
};

#define STATES(prefix, member, lowerMember) \
  EXPORT Block *prefix##_SWIGUpcast(StatesBlock *b) { return b; } \
  EXPORT unsigned prefix##_add##member##__SWIG_0(StatesBlock *b, int id, int stateId) { \
    NEED(b, 0) b->states.push_back({stateId, {id}}); return 1; } \
  EXPORT unsigned prefix##_add##member##__SWIG_1(StatesBlock *b, int id) { return prefix##_add##member##__SWIG_0(b, id, -1); } \
  EXPORT unsigned prefix##_set##member##s__SWIG_0(StatesBlock *b, IntArr *ids, int stateId) { NEED(b, 0) NEED(ids, 0) return b->set(*ids, stateId); } \
  EXPORT unsigned prefix##_set##member##s__SWIG_1(StatesBlock *b, IntArr *ids) { NEED(b, 0) NEED(ids, 0) return b->setEach(*ids); } \
  EXPORT IntArr *prefix##_##lowerMember##s(StatesBlock *b, unsigned i) { \
    NEED(b, nullptr) if (b->id == -1) FAIL("The block has no id", nullptr) \
    return new IntArr(i < b->states.size() ? b->states[i].ids : IntArr()); } \
  EXPORT unsigned prefix##_StateCount_get(StatesBlock *b) { NEED(b, 0) return b->states.size(); } \
  EXPORT unsigned prefix##_stateIndex(StatesBlock *b, int stateId) { \
    NEED(b, 0) \
    for (size_t i = 0; i < b->states.size(); i++) \
      if (b->states[i].id == stateId) return i; \
    argumentOutOfRangeException("No state has that id", "stateId"); return 0; } \
  EXPORT int prefix##_stateId(StatesBlock *b, unsigned i) { NEED(b, 0) IN_RANGE(i, b->states.size(), 0) return b->states[i].id; } \
  EXPORT unsigned prefix##_checkValidity(StatesBlock *b) { NEED(b, 0) return b->checkValidity(); } \
  EXPORT void prefix##_Name_set(StatesBlock *b, Str *name) { NEED(b, ) NEED(name, ) b->name = *name; b->hasName = true; } \
  EXPORT Str *prefix##_Name_get(StatesBlock *b) { NEED(b, nullptr) return b->hasName ? &b->name : nullptr; } \
  EXPORT void prefix##_ResultId_set(StatesBlock *b, int id) { NEED(b, ) b->resultId = id; } \
  EXPORT int prefix##_ResultId_get(StatesBlock *b) { NEED(b, 0) return b->resultId; }

struct ResultBlock : StatesBlock {
  int resultType, mapping, strainType = -1;
  bool relative = false;
  float scale = 1;
  std::vector<std::pair<Str, Str>> attributes;
  ResultBlock(int id, int type, int mapping) : StatesBlock(id), resultType(type), mapping(mapping) {}
  int type() const override { return RESULT; }
  void write(std::ostream &out) const override {
    StatesBlock::write(out);
    put(out, resultType, mapping, strainType, relative, scale, attributes.size());
    for (const auto &a : attributes) put(out, a.first, a.second);
  }
};

STATES(ResultBlock, ResultValuesBlock, resultValuesBlock)
EXPORT ResultBlock *new_ResultBlock(int id, int type, int mapping) { return new ResultBlock(id, type, mapping); }
EXPORT void delete_ResultBlock(ResultBlock *b) { delete b; }
EXPORT int ResultBlock_Type_get(ResultBlock *b) { NEED(b, 0) return b->resultType; }
EXPORT int ResultBlock_Mapping_get(ResultBlock *b) { NEED(b, 0) return b->mapping; }
EXPORT void ResultBlock_RelativeDisplacementResults_set(ResultBlock *b, unsigned v) { NEED(b, ) b->relative = v; }
EXPORT unsigned ResultBlock_RelativeDisplacementResults_get(ResultBlock *b) { NEED(b, 0) return b->relative; }
EXPORT void ResultBlock_setDefaultDisplacementScaleFactor(ResultBlock *b, float scale) { NEED(b, ) b->scale = scale; }
EXPORT float ResultBlock_defaultDisplacementScaleFactor(ResultBlock *b) { NEED(b, 0) return b->scale; }
EXPORT void ResultBlock_setStrainType(ResultBlock *b, int type) { NEED(b, ) b->strainType = type; }
EXPORT int ResultBlock_strainType(ResultBlock *b) { NEED(b, 0) return b->strainType; }
EXPORT void ResultBlock_addAttribute(ResultBlock *b, Str *name, Str *value) {
  NEED(b, ) NEED(name, ) NEED(value, )
  for (auto &a : b->attributes)
    if (a.first == *name) { a.second = *value; return; }
  b->attributes.push_back({*name, *value});
}
EXPORT Str *ResultBlock_attribute(ResultBlock *b, Str *name) {
  NEED(b, nullptr) NEED(name, nullptr)
  for (auto &a : b->attributes)
    if (a.first == *name) return new Str(a.second);
  return new Str();
}
EXPORT StrArr *ResultBlock_attributeNames(ResultBlock *b) {
  NEED(b, nullptr) StrArr *names = new StrArr();
  for (auto &a : b->attributes) names->push_back(a.first);
  return names;
}

STATES(TransformationResultBlock, TransformationResultValuesBlock, transformationResultValuesBlock)
EXPORT StatesBlock *new_TransformationResultBlock(int id) { return new StatesBlock(id); }
EXPORT void delete_TransformationResultBlock(StatesBlock *b) { delete b; }
EXPORT int TransformationResultBlock_transformationResultValuesBlockCount(StatesBlock *b, unsigned i) {
  NEED(b, 0) return i < b->states.size() ? b->states[i].ids.size() : 0;
}

struct ResultValuesBlock : Block {
  int dimension, mapToBlockId = -1, mapToBlockType = 0;
  bool mapToItemIds;
  FloatArr values;
  IntArr itemIds;
  ResultValuesBlock(int id, int dimension, bool mapToItemIds) : Block(id), dimension(dimension), mapToItemIds(mapToItemIds) {}
  int type() const override { return RESULT_VALUES; }
  void write(std::ostream &out) const override {
    put(out, dimension, mapToItemIds, mapToBlockId, mapToBlockType, values, itemIds);
  }
  bool checkValidity() const override {
    if (values.empty()) return false;
    return mapToItemIds ? itemIds.size() * dimension == values.size() : mapToBlockId != -1;
  }
  bool set(const FloatArr &v, const IntArr *ids) {
    if (mapToItemIds != (ids != nullptr) || v.size() % dimension != 0) return false;
    values = v;
    itemIds = ids ? *ids : IntArr();
    return true;
  }
  bool add(int dim, std::initializer_list<float> v, const int *itemId) {
    if (dimension != dim || mapToItemIds != (itemId != nullptr)) return false;
    values.insert(values.end(), v);
    if (itemId) itemIds.push_back(*itemId);
    return true;
  }
};

EXPORT ResultValuesBlock *new_ResultValuesBlock(int id, int dimension, unsigned mapToItemIds) { return new ResultValuesBlock(id, dimension, mapToItemIds); }
EXPORT void delete_ResultValuesBlock(ResultValuesBlock *b) { delete b; }
EXPORT Block *ResultValuesBlock_SWIGUpcast(ResultValuesBlock *b) { return b; }
EXPORT int ResultValuesBlock_Dimension_get(ResultValuesBlock *b) { NEED(b, 0) return b->dimension; }
EXPORT int ResultValuesBlock_HasMapToItemIds_get(ResultValuesBlock *b) { NEED(b, 0) return b->mapToItemIds; }
EXPORT int ResultValuesBlock_mapToBlockId(ResultValuesBlock *b) { NEED(b, 0) return b->mapToBlockId; }
EXPORT unsigned ResultValuesBlock_setMapToBlockId(ResultValuesBlock *b, int id, int type) {
  NEED(b, 0) if (id < 0 || (type != NODES && type != ELEMENTS)) return 0;
  b->mapToBlockId = id; b->mapToBlockType = type; return 1;
}
EXPORT IntArr *ResultValuesBlock_mapToItemIds(ResultValuesBlock *b) { NEED(b, nullptr) return new IntArr(b->itemIds); }
EXPORT FloatArr *ResultValuesBlock_resultValues(ResultValuesBlock *b) { NEED(b, nullptr) return new FloatArr(b->values); }
EXPORT unsigned ResultValuesBlock_setResultValues__SWIG_0(ResultValuesBlock *b, FloatArr *v, IntArr *ids) {
  NEED(b, 0) NEED(v, 0) NEED(ids, 0) return b->set(*v, ids);
}
EXPORT unsigned ResultValuesBlock_setResultValues__SWIG_1(ResultValuesBlock *b, FloatArr *v) { NEED(b, 0) NEED(v, 0) return b->set(*v, nullptr); }
EXPORT unsigned ResultValuesBlock_allocateResultValues(ResultValuesBlock *b, int n) {
  NEED(b, 0) if (n < 0) return 0;
  b->values.reserve((size_t)n * b->dimension); return 1;
}
EXPORT unsigned ResultValuesBlock_addResultValue1d__SWIG_0(ResultValuesBlock *b, float v, int id) { NEED(b, 0) return b->add(1, {v}, &id); }
EXPORT unsigned ResultValuesBlock_addResultValue1d__SWIG_1(ResultValuesBlock *b, float v) { NEED(b, 0) return b->add(1, {v}, nullptr); }
EXPORT unsigned ResultValuesBlock_addResultValue3d__SWIG_0(ResultValuesBlock *b, float x, float y, float z, int id) {
  NEED(b, 0) return b->add(3, {x, y, z}, &id);
}
EXPORT unsigned ResultValuesBlock_addResultValue3d__SWIG_1(ResultValuesBlock *b, float x, float y, float z) {
  NEED(b, 0) return b->add(3, {x, y, z}, nullptr);
}
EXPORT unsigned ResultValuesBlock_checkValidity(ResultValuesBlock *b) { NEED(b, 0) return b->checkValidity(); }

struct TransformationResultValuesBlock : Block {
  int mapToBlockId = -1;
  unsigned mapToBlockType = 0;
  Mat4d matrix;
  explicit TransformationResultValuesBlock(int id) : Block(id) {}
  int type() const override { return TRANSFORMATION_RESULT_VALUES; }
  void write(std::ostream &out) const override {
    put(out, mapToBlockId, mapToBlockType);
    for (double v : matrix.m) put(out, v);
  }
  bool checkValidity() const override { return mapToBlockId != -1; }
};

EXPORT TransformationResultValuesBlock *new_TransformationResultValuesBlock(int id) { return new TransformationResultValuesBlock(id); }
EXPORT void delete_TransformationResultValuesBlock(TransformationResultValuesBlock *b) { delete b; }
EXPORT Block *TransformationResultValuesBlock_SWIGUpcast(TransformationResultValuesBlock *b) { return b; }
EXPORT int TransformationResultValuesBlock_mapToBlockId(TransformationResultValuesBlock *b, unsigned *type) {
  NEED(b, 0) *type = b->mapToBlockType; return b->mapToBlockId;
}
EXPORT unsigned TransformationResultValuesBlock_setMapToBlockId(TransformationResultValuesBlock *b, int id, int type) {
  NEED(b, 0) if (id < 0 || type != ELEMENTS) return 0;
  b->mapToBlockId = id; b->mapToBlockType = type; return 1;
}
EXPORT unsigned TransformationResultValuesBlock_checkValidity(TransformationResultValuesBlock *b) { NEED(b, 0) return b->checkValidity(); }
EXPORT void TransformationResultValuesBlock_Matrix_set(TransformationResultValuesBlock *b, Mat4d *m) { NEED(b, ) NEED(m, ) b->matrix = *m; }
EXPORT Mat4d *TransformationResultValuesBlock_Matrix_get(TransformationResultValuesBlock *b) { NEED(b, nullptr) return &b->matrix; }
