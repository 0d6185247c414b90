// Stand-in for the native library behind Ixrivex.NordeRa.VTFx (libCeeVTFx.so), which can't be had.
// This file: GeometryBlock, GeometryInfoBlock and StateInfoBlock.
#include "CeeVTFx.h"
#include <algorithm>
#include <set>

struct GeometryBlock : Block {
  struct Part { int elementBlockId, partId; };
  typedef std::vector<Part> Parts;
  unsigned count;
  IntArr stateIds;                      // in the order first used; -1 holds for all states
  std::vector<std::vector<Parts>> lists;  // [state index][geometry index]
  explicit GeometryBlock(unsigned count) : count(count) {}
  int type() const override { return GEOMETRY; }
  void write(std::ostream &out) const override {
    put(out, count, stateIds);
    for (const auto &state : lists)
      for (const Parts &parts : state) {
        put(out, parts.size());
        for (const Part &p : parts) put(out, p.elementBlockId, p.partId);
      }
  }
  bool checkValidity() const override {
    for (const auto &state : lists)
      for (const Parts &parts : state)
        if (!parts.empty()) return true;
    return false;
  }
  Parts &list(unsigned g, int stateId) {
    size_t s = std::find(stateIds.begin(), stateIds.end(), stateId) - stateIds.begin();
    if (s == stateIds.size()) { stateIds.push_back(stateId); lists.emplace_back(count); }
    return lists[s][g];
  }
  bool set(unsigned g, const IntArr &ids, int stateId, const IntArr *partIds) {
    if (g >= count || (partIds && partIds->size() != ids.size())) return false;
    Parts &parts = list(g, stateId);
    parts.clear();
    for (size_t i = 0; i < ids.size(); i++) parts.push_back({ids[i], partIds ? (*partIds)[i] : -1});
    return true;
  }
};

EXPORT GeometryBlock *new_GeometryBlock(unsigned count) { return new GeometryBlock(count); }
EXPORT void delete_GeometryBlock(GeometryBlock *b) { delete b; }
EXPORT Block *GeometryBlock_SWIGUpcast(GeometryBlock *b) { return b; }
EXPORT unsigned GeometryBlock_GeometryCountPerState_get(GeometryBlock *b) { NEED(b, 0) return b->count; }
EXPORT unsigned GeometryBlock_StateCount_get(GeometryBlock *b) { NEED(b, 0) return b->lists.size(); }
EXPORT unsigned GeometryBlock_partCount(GeometryBlock *b, unsigned g, unsigned s) {
  NEED(b, 0) IN_RANGE(g, b->count, 0) IN_RANGE(s, b->lists.size(), 0) return b->lists[s][g].size();
}
EXPORT IntArr *GeometryBlock_elementBlockIds(GeometryBlock *b, unsigned g, unsigned s) {
  NEED(b, nullptr) IN_RANGE(g, b->count, nullptr) IN_RANGE(s, b->lists.size(), nullptr)
  IntArr *ids = new IntArr();
  for (auto &part : b->lists[s][g]) ids->push_back(part.elementBlockId);
  return ids;
}
EXPORT unsigned GeometryBlock_setElementBlocksForState(GeometryBlock *b, unsigned g, IntArr *ids, int stateId, IntArr *partIds) {
  NEED(b, 0) NEED(ids, 0) return b->set(g, *ids, stateId, partIds);
}
EXPORT unsigned GeometryBlock_setElementBlocks(GeometryBlock *b, unsigned g, IntArr *ids, IntArr *partIds) {
  return GeometryBlock_setElementBlocksForState(b, g, ids, -1, partIds);
}
EXPORT unsigned GeometryBlock_addElementBlockForState(GeometryBlock *b, unsigned g, int id, int stateId, int partId) {
  NEED(b, 0) if (g >= b->count) return 0;
  b->list(g, stateId).push_back({id, partId});
  return 1;
}
EXPORT unsigned GeometryBlock_addElementBlock(GeometryBlock *b, unsigned g, int id, int partId) {
  return GeometryBlock_addElementBlockForState(b, g, id, -1, partId);
}
EXPORT unsigned GeometryBlock_checkValidity(GeometryBlock *b) { NEED(b, 0) return b->checkValidity(); }

struct GeometryInfoBlock : Block {
  std::vector<std::vector<std::pair<int, Str>>> parts;  // [geometry index]: id and name
  explicit GeometryInfoBlock(unsigned count) : parts(count) {}
  int type() const override { return GEOMETRY_INFO; }
  void write(std::ostream &out) const override {
    put(out, parts.size());
    for (const auto &g : parts) {
      put(out, g.size());
      for (const auto &p : g) put(out, p.first, p.second);
    }
  }
  bool checkValidity() const override {
    for (const auto &p : parts)
      if (!p.empty()) return true;
    return false;
  }
};

#define PART(ret) NEED(b, ret) IN_RANGE(g, b->parts.size(), ret) IN_RANGE(p, b->parts[g].size(), ret)
EXPORT GeometryInfoBlock *new_GeometryInfoBlock(unsigned count) { return new GeometryInfoBlock(count); }
EXPORT void delete_GeometryInfoBlock(GeometryInfoBlock *b) { delete b; }
EXPORT Block *GeometryInfoBlock_SWIGUpcast(GeometryInfoBlock *b) { return b; }
EXPORT unsigned GeometryInfoBlock_GeometryCountPerState_get(GeometryInfoBlock *b) { NEED(b, 0) return b->parts.size(); }
EXPORT unsigned GeometryInfoBlock_partCount(GeometryInfoBlock *b, unsigned g) {
  NEED(b, 0) IN_RANGE(g, b->parts.size(), 0) return b->parts[g].size();
}
EXPORT int GeometryInfoBlock_partId(GeometryInfoBlock *b, unsigned g, unsigned p) { PART(0) return b->parts[g][p].first; }
EXPORT Str *GeometryInfoBlock_partName(GeometryInfoBlock *b, unsigned g, unsigned p) { PART(nullptr) return new Str(b->parts[g][p].second); }
EXPORT void GeometryInfoBlock_addPartInfo(GeometryInfoBlock *b, unsigned g, int id, Str *name) {
  NEED(b, ) NEED(name, ) IN_RANGE(g, b->parts.size(), ) b->parts[g].push_back({id, *name});
}

struct StateInfoBlock : Block {
  struct State { int id; Str name; float value; int type; };
  struct Group { int id; Str name; IntArr stateIds; };
  std::vector<State> states;
  std::vector<Group> groups;
  int type() const override { return STATE_INFO; }
  void write(std::ostream &out) const override {
    put(out, states.size());
    for (const State &s : states) put(out, s.id, s.name, s.value, s.type);
    put(out, groups.size());
    for (const Group &g : groups) put(out, g.id, g.name, g.stateIds);
  }
  bool checkValidity() const override {
    std::set<int> ids;
    for (const State &s : states)
      if (s.id < 0 || !ids.insert(s.id).second) return false;
    return true;
  }
  bool has(int stateId) const {
    for (const State &s : states)
      if (s.id == stateId) return true;
    return false;
  }
};

#define STATE(ret) NEED(b, ret) IN_RANGE(i, b->states.size(), ret)
#define GROUP(ret) NEED(b, ret) IN_RANGE(i, b->groups.size(), ret)
EXPORT StateInfoBlock *new_StateInfoBlock() { return new StateInfoBlock(); }
EXPORT void delete_StateInfoBlock(StateInfoBlock *b) { delete b; }
EXPORT Block *StateInfoBlock_SWIGUpcast(StateInfoBlock *b) { return b; }
EXPORT unsigned StateInfoBlock_addStateInfo(StateInfoBlock *b, int id, Str *name, float value, int type) {
  NEED(b, 0) NEED(name, 0) b->states.push_back({id, *name, value, type}); return 1;
}
EXPORT unsigned StateInfoBlock_StateCount_get(StateInfoBlock *b) { NEED(b, 0) return b->states.size(); }
EXPORT unsigned StateInfoBlock_stateIndex(StateInfoBlock *b, int id) {
  NEED(b, 0)
  for (size_t i = 0; i < b->states.size(); i++)
    if (b->states[i].id == id) return i;
  argumentOutOfRangeException("No state has that id", "stateId");
  return 0;
}
EXPORT int StateInfoBlock_stateId(StateInfoBlock *b, unsigned i) { STATE(0) return b->states[i].id; }
EXPORT Str *StateInfoBlock_stateName(StateInfoBlock *b, unsigned i) { STATE(nullptr) return new Str(b->states[i].name); }
EXPORT float StateInfoBlock_stateReferenceValue(StateInfoBlock *b, unsigned i) { STATE(0) return b->states[i].value; }
EXPORT int StateInfoBlock_stateReferenceValueType(StateInfoBlock *b, unsigned i) { STATE(0) return b->states[i].type; }
EXPORT unsigned StateInfoBlock_addGroupInfo(StateInfoBlock *b, int id, Str *name, IntArr *stateIds) {
  NEED(b, 0) NEED(name, 0) NEED(stateIds, 0)
  for (int s : *stateIds)
    if (!b->has(s)) return 0;
  for (auto &g : b->groups)
    if (g.id == id) return 0;
  b->groups.push_back({id, *name, *stateIds});
  return 1;
}
EXPORT unsigned StateInfoBlock_groupCount(StateInfoBlock *b) { NEED(b, 0) return b->groups.size(); }
EXPORT int StateInfoBlock_groupId(StateInfoBlock *b, unsigned i) { GROUP(0) return b->groups[i].id; }
EXPORT Str *StateInfoBlock_groupName(StateInfoBlock *b, unsigned i) { GROUP(nullptr) return new Str(b->groups[i].name); }
EXPORT IntArr *StateInfoBlock_groupStateIds(StateInfoBlock *b, unsigned i) { GROUP(nullptr) return new IntArr(b->groups[i].stateIds); }
EXPORT unsigned StateInfoBlock_checkValidity(StateInfoBlock *b) { NEED(b, 0) return b->checkValidity(); }
