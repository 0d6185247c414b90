// Stand-in for the native library behind Ixrivex.NordeRa.VTFx (libCeeVTFx.so), which can't be had.
// This file: NodeBlock and ElementBlock.
//
// Node numbering of the element types: corner nodes first, then one mid-edge node for each edge in
// the order of the edge lists below, then face and centre nodes (only QUADS_9 has one, its node 8).
//   BEAMS 0-1 (BEAMS_3: 2 in the middle). TRIANGLES 0 1 2 and QUADS 0 1 2 3, counter-clockwise.
//   PYRAMIDS: base 0 1 2 3, counter-clockwise seen from the apex 4.
//   TETRAHEDRONS: base 0 1 2, counter-clockwise seen from the apex 3.
//   HEXAHEDRONS: bottom 0 1 2 3, counter-clockwise seen from the top 4 5 6 7 (4 above 0).
//   PENTAHEDRONS: bottom 0 1 2, counter-clockwise seen from the top 3 4 5 (3 above 0).
// A surface lists its corners counter-clockwise seen from outside, then the mid-edge node of each
// of its edges in that order (then the centre node of QUADS_9).
//
// POLYHEDRONS elements are written into elementNodes as: the element's face count, then for each
// face its node count followed by its nodes. Such an element's nodes are its distinct nodes, in
// the order first met.
#include "CeeVTFx.h"
#include <algorithm>
#include <set>

enum { POLYHEDRONS = 16, UNKNOWN_ELEMENT = 17 };

static const struct Topology {
  unsigned nodes, corners;
  bool volume;
  const char *faces, *edges;  // one digit a node, faces and edges apart by spaces
} topologies[18] = {
  {1, 1, false, "", ""},
  {2, 2, false, "", ""},
  {3, 2, false, "", "01"},
  {3, 3, false, "012", "01 12 20"},
  {6, 3, false, "012", "01 12 20"},
  {4, 4, false, "0123", "01 12 23 30"},
  {8, 4, false, "0123", "01 12 23 30"},
  {9, 4, false, "0123", "01 12 23 30"},
  {5, 5, true, "0321 014 124 234 304", "01 12 23 30 04 14 24 34"},
  {13, 5, true, "0321 014 124 234 304", "01 12 23 30 04 14 24 34"},
  {4, 4, true, "021 013 123 203", "01 12 20 03 13 23"},
  {10, 4, true, "021 013 123 203", "01 12 20 03 13 23"},
  {8, 8, true, "0321 4567 0154 1265 2376 3047", "01 12 23 30 45 56 67 74 04 15 26 37"},
  {20, 8, true, "0321 4567 0154 1265 2376 3047", "01 12 23 30 45 56 67 74 04 15 26 37"},
  {6, 6, true, "021 345 0143 1254 2035", "01 12 20 34 45 53 03 14 25"},
  {15, 6, true, "021 345 0143 1254 2035", "01 12 20 34 45 53 03 14 25"},
  {0, 0, true, "", ""},
  {0, 0, false, "", ""},
};

static const Topology &topology(int type) { return topologies[(unsigned)type < 18 ? type : UNKNOWN_ELEMENT]; }

static std::vector<std::string> words(const char *text) {
  std::vector<std::string> out;
  for (const char *p = text; *p; p++)
    if (*p != ' ') { const char *e = strchr(p, ' '); if (!e) e = p + strlen(p); out.emplace_back(p, e); p = e - 1; }
  return out;
}

static std::vector<unsigned> surface(int type, unsigned index) {
  const Topology &t = topology(type);
  std::string face = words(t.faces)[index];
  std::vector<std::string> edges = words(t.edges);
  std::vector<unsigned> out;
  for (char c : face) out.push_back(c - '0');
  if (t.nodes == t.corners) return out;
  for (size_t i = 0; i < face.size(); i++) {
    std::string a = {face[i], face[(i + 1) % face.size()]}, b = {a[1], a[0]};
    for (size_t e = 0; e < edges.size(); e++)
      if (edges[e] == a || edges[e] == b) out.push_back(t.corners + e);
  }
  for (unsigned n = t.corners + edges.size(); n < t.nodes; n++) out.push_back(n);
  return out;
}

struct NodeBlock : Block {
  bool withIds;
  Vec3fArr nodes;
  IntArr ids;
  NodeBlock(int id, bool withIds) : Block(id), withIds(withIds) {}
  int type() const override { return NODES; }
  void write(std::ostream &out) const override { put(out, withIds, nodes, ids); }
  bool checkValidity() const override {
    return !nodes.empty() && std::set<int>(ids.begin(), ids.end()).size() == ids.size();
  }
  bool add(Vec3f node, const int *nodeId) {
    if (withIds != (nodeId != nullptr)) return false;
    nodes.push_back(node);
    if (nodeId) ids.push_back(*nodeId);
    return true;
  }
  bool set(const Vec3fArr &coordinates, const IntArr *nodeIds) {
    if (withIds != (nodeIds != nullptr) || (nodeIds && nodeIds->size() != coordinates.size())) return false;
    nodes = coordinates;
    ids = nodeIds ? *nodeIds : IntArr();
    return true;
  }
};

static Vec3fArr points(const FloatArr &f) {
  Vec3fArr out;
  for (size_t i = 0; i + 2 < f.size(); i += 3) out.push_back({f[i], f[i + 1], f[i + 2]});
  return out;
}

EXPORT NodeBlock *new_NodeBlock(int blockId, unsigned withNodeIds) { return new NodeBlock(blockId, withNodeIds); }
EXPORT void delete_NodeBlock(NodeBlock *b) { delete b; }
EXPORT Block *NodeBlock_SWIGUpcast(NodeBlock *b) { return b; }
EXPORT IntArr *NodeBlock_nodeIds(NodeBlock *b) { NEED(b, nullptr) return new IntArr(b->ids); }
EXPORT Vec3fArr *NodeBlock_nodes(NodeBlock *b) { NEED(b, nullptr) return new Vec3fArr(b->nodes); }
EXPORT unsigned NodeBlock_setNodes__SWIG_0(NodeBlock *b, FloatArr *c, IntArr *ids) {
  NEED(b, 0) NEED(c, 0) NEED(ids, 0) return c->size() % 3 == 0 && b->set(points(*c), ids);
}
EXPORT unsigned NodeBlock_setNodes__SWIG_1(NodeBlock *b, FloatArr *c) {
  NEED(b, 0) NEED(c, 0) return c->size() % 3 == 0 && b->set(points(*c), nullptr);
}
EXPORT unsigned NodeBlock_setNodes__SWIG_2(NodeBlock *b, Vec3fArr *c, IntArr *ids) {
  NEED(b, 0) NEED(c, 0) NEED(ids, 0) return b->set(*c, ids);
}
EXPORT unsigned NodeBlock_setNodes__SWIG_3(NodeBlock *b, Vec3fArr *c) { NEED(b, 0) NEED(c, 0) return b->set(*c, nullptr); }
EXPORT unsigned NodeBlock_allocateNodes(NodeBlock *b, unsigned n) {
  NEED(b, 0) b->nodes.reserve(n); if (b->withIds) b->ids.reserve(n); return 1;
}
EXPORT unsigned NodeBlock_addNode__SWIG_0(NodeBlock *b, float x, float y, float z, int id) { NEED(b, 0) return b->add({x, y, z}, &id); }
EXPORT unsigned NodeBlock_addNode__SWIG_1(NodeBlock *b, float x, float y, float z) { NEED(b, 0) return b->add({x, y, z}, nullptr); }
EXPORT unsigned NodeBlock_addNode__SWIG_2(NodeBlock *b, Vec3f *v, int id) { NEED(b, 0) NEED(v, 0) return b->add(*v, &id); }
EXPORT unsigned NodeBlock_addNode__SWIG_3(NodeBlock *b, Vec3f *v) { NEED(b, 0) NEED(v, 0) return b->add(*v, nullptr); }
EXPORT int NodeBlock_nodeIndex(NodeBlock *b, int id) {
  NEED(b, -1) auto i = std::find(b->ids.begin(), b->ids.end(), id);
  return i == b->ids.end() ? -1 : (int)(i - b->ids.begin());
}
EXPORT unsigned NodeBlock_NodeCount_get(NodeBlock *b) { NEED(b, 0) return b->nodes.size(); }

struct Element {
  int type;
  IntArr nodes;  // for a polyhedron, its encoding
  int id;
  // The nodes that the element refers to; a polyhedron's distinct nodes in the order first met.
  IntArr distinct() const {
    if (type != POLYHEDRONS) return nodes;
    IntArr out;
    for (size_t i = 1, f = 0; f < (size_t)nodes[0]; f++, i += nodes[i] + 1)
      for (int k = 1; k <= nodes[i]; k++)
        if (std::find(out.begin(), out.end(), nodes[i + k]) == out.end()) out.push_back(nodes[i + k]);
    return out;
  }
};

// Reads elements from n ints: one of each type in turn, or with repeat as many of types[0] as
// the ints hold. False when the ints don't fit.
static bool parse(const IntArr &types, bool repeat, const int *p, size_t n, std::vector<Element> &out) {
  size_t at = 0;
  for (size_t t = 0; repeat ? at < n : t < types.size(); t++) {
    int type = repeat ? types[0] : types[t];
    size_t start = at, count = topology(type).nodes;
    if (type == POLYHEDRONS) {
      if (at >= n || p[at] <= 0) return false;
      size_t faces = p[at++];
      for (size_t f = 0; f < faces; f++) {
        if (at >= n || p[at] <= 0 || (size_t)p[at] >= n - at) return false;
        at += p[at] + 1;
      }
    } else {
      if (count == 0 || count > n - at) return false;
      at += count;
    }
    out.push_back({type, IntArr(p + start, p + at), -1});
  }
  return at == n && !out.empty();
}

struct ElementBlock : Block {
  int nodeBlockId = -1;
  bool withIds, referNodesByIds;
  std::vector<Element> elements;
  ElementBlock(int id, bool withIds, bool byIds) : Block(id), withIds(withIds), referNodesByIds(byIds) {}
  int type() const override { return ELEMENTS; }
  void write(std::ostream &out) const override {
    put(out, withIds, referNodesByIds, nodeBlockId, elements.size());
    for (const Element &e : elements) put(out, e.type, e.id, e.nodes);
  }
  bool checkValidity() const override {
    std::set<int> ids;
    for (const Element &e : elements) ids.insert(e.id);
    return !elements.empty() && nodeBlockId != -1 && (!withIds || ids.size() == elements.size());
  }
  // Adds (or with replace, sets) the parsed elements; with hasIds, ids holds idCount ids, or one
  // an element when idCount is SIZE_MAX.
  bool store(const IntArr &types, bool repeat, const int *p, size_t n, bool hasIds, const int *ids, size_t idCount, bool replace) {
    std::vector<Element> parsed;
    if (!parse(types, repeat, p, n, parsed) || withIds != hasIds) return false;
    if (hasIds && idCount != SIZE_MAX && idCount != parsed.size()) return false;
    for (size_t i = 0; hasIds && i < parsed.size(); i++) parsed[i].id = ids[i];
    if (replace) elements.clear();
    elements.insert(elements.end(), parsed.begin(), parsed.end());
    return true;
  }
  IntArr groupTypes() const {
    IntArr types;
    for (const Element &e : elements)
      if (std::find(types.begin(), types.end(), e.type) == types.end()) types.push_back(e.type);
    return types;
  }
  std::vector<size_t> group(unsigned g) const {
    std::vector<size_t> out;
    int type = groupTypes()[g];
    for (size_t i = 0; i < elements.size(); i++)
      if (elements[i].type == type) out.push_back(i);
    return out;
  }
};

#define ADD_ARR(single, hasIds, ids, idCount) \
  NEED(b, 0) NEED(nodes, 0) return b->store({type}, !single, nodes->data(), nodes->size(), hasIds, ids, idCount, false);

EXPORT ElementBlock *new_ElementBlock(int blockId, unsigned withIds, unsigned byIds) { return new ElementBlock(blockId, withIds, byIds); }
EXPORT void delete_ElementBlock(ElementBlock *b) { delete b; }
EXPORT Block *ElementBlock_SWIGUpcast(ElementBlock *b) { return b; }
EXPORT unsigned ElementBlock_addElement__SWIG_0(ElementBlock *b, int type, IntArr *nodes, int id) { ADD_ARR(true, true, &id, 1) }
EXPORT unsigned ElementBlock_addElement__SWIG_1(ElementBlock *b, int type, IntArr *nodes) { ADD_ARR(true, false, nullptr, 0) }
EXPORT unsigned ElementBlock_addElement__SWIG_2(ElementBlock *b, int type, int &nodes, unsigned count, int id) {
  NEED(b, 0) return b->store({type}, false, &nodes, count, true, &id, 1, false);
}
EXPORT unsigned ElementBlock_addElement__SWIG_3(ElementBlock *b, int type, int &nodes, unsigned count) {
  NEED(b, 0) return b->store({type}, false, &nodes, count, false, nullptr, 0, false);
}
EXPORT unsigned ElementBlock_addElements__SWIG_0(ElementBlock *b, int type, IntArr *nodes, IntArr *ids) {
  NEED(ids, 0) ADD_ARR(false, true, ids->data(), ids->size())
}
EXPORT unsigned ElementBlock_addElements__SWIG_1(ElementBlock *b, int type, IntArr *nodes) { ADD_ARR(false, false, nullptr, 0) }
EXPORT unsigned ElementBlock_addElements__SWIG_2(ElementBlock *b, int type, int &nodes, unsigned count, int &ids) {
  NEED(b, 0) return b->store({type}, true, &nodes, count, true, &ids, SIZE_MAX, false);
}
EXPORT unsigned ElementBlock_addElements__SWIG_3(ElementBlock *b, int type, int &nodes, unsigned count) {
  NEED(b, 0) return b->store({type}, true, &nodes, count, false, nullptr, 0, false);
}
EXPORT void ElementBlock_setElements__SWIG_0(ElementBlock *b, ElementTypeArr *types, IntArr *nodes, IntArr *ids) {
  NEED(b, ) NEED(types, ) NEED(nodes, ) NEED(ids, ) b->store(*types, false, nodes->data(), nodes->size(), true, ids->data(), ids->size(), true);
}
EXPORT void ElementBlock_setElements__SWIG_1(ElementBlock *b, ElementTypeArr *types, IntArr *nodes) {
  NEED(b, ) NEED(types, ) NEED(nodes, ) b->store(*types, false, nodes->data(), nodes->size(), false, nullptr, 0, true);
}

EXPORT unsigned ElementBlock_ElementCount_get(ElementBlock *b) { NEED(b, 0) return b->elements.size(); }
EXPORT unsigned ElementBlock_ElementNodeCount_get(ElementBlock *b) {
  NEED(b, 0) size_t n = 0; for (const Element &e : b->elements) n += e.distinct().size(); return n;
}
EXPORT unsigned ElementBlock_ElementGroupCount_get(ElementBlock *b) { NEED(b, 0) return b->groupTypes().size(); }
EXPORT unsigned ElementBlock_HasElementIds_get(ElementBlock *b) { NEED(b, 0) return b->withIds; }
EXPORT unsigned ElementBlock_ReferNodesByIds_get(ElementBlock *b) { NEED(b, 0) return b->referNodesByIds; }
EXPORT void ElementBlock_NodeBlockId_set(ElementBlock *b, int id) { NEED(b, ) b->nodeBlockId = id; }
EXPORT int ElementBlock_NodeBlockId_get(ElementBlock *b) { NEED(b, 0) return b->nodeBlockId; }
EXPORT unsigned ElementBlock_checkValidity(ElementBlock *b) { NEED(b, 0) return b->checkValidity(); }

#define GROUP(ret) NEED(b, ret) IN_RANGE(g, b->groupTypes().size(), ret)
EXPORT int ElementBlock_elementGroupType(ElementBlock *b, unsigned g) { GROUP(UNKNOWN_ELEMENT) return b->groupTypes()[g]; }
EXPORT unsigned ElementBlock_elementGroupElementCount(ElementBlock *b, unsigned g) { GROUP(0) return b->group(g).size(); }
EXPORT unsigned ElementBlock_elementGroupElementNodeCount(ElementBlock *b, unsigned g) {
  GROUP(0) size_t n = 0; for (size_t i : b->group(g)) n += b->elements[i].distinct().size(); return n;
}

// The bool calls of a group: false for a group index past the count, and for poly, a group that
// holds no polyhedrons. Each fills the given array, emptied first, by visiting the group's elements.
#define GROUP_CALL(name, poly, visit) \
  EXPORT unsigned ElementBlock_##name(ElementBlock *b, unsigned g, IntArr *a) { \
    NEED(b, 0) NEED(a, 0) \
    if (g >= b->groupTypes().size() || (poly && b->groupTypes()[g] != POLYHEDRONS)) return 0; \
    a->clear(); \
    for (size_t i : b->group(g)) { const Element &e = b->elements[i]; visit } \
    return 1; }
// Visits each face of a polyhedron e: its node count and a pointer to its nodes.
#define FACES(body) \
  for (size_t at = 1, f = 0; f < (size_t)e.nodes[0]; f++, at += e.nodes[at] + 1) { \
    int count = e.nodes[at]; const int *nodes = &e.nodes[at + 1]; body }

GROUP_CALL(elementIndices, false, a->push_back(i); (void)e;)
GROUP_CALL(polyhedronsFaceCounts, true, a->push_back(e.nodes[0]);)
GROUP_CALL(polyhedronsElementNodeCounts, true, a->push_back(e.distinct().size());)
GROUP_CALL(polyhedronsFaceNodeCounts, true, FACES(a->push_back(count); (void)nodes;))
GROUP_CALL(polyhedronsLocalNodes, true, IntArr d = e.distinct(); FACES(for (int k = 0; k < count; k++)
  a->push_back(std::find(d.begin(), d.end(), nodes[k]) - d.begin());))

EXPORT unsigned ElementBlock_elementGroup(ElementBlock *b, unsigned g, IntArr *nodes, IntArr *ids) {
  NEED(b, 0) NEED(nodes, 0) NEED(ids, 0)
  if (g >= b->groupTypes().size()) return 0;
  nodes->clear(); ids->clear();
  for (size_t i : b->group(g)) {
    IntArr d = b->elements[i].distinct();
    nodes->insert(nodes->end(), d.begin(), d.end());
    if (b->withIds) ids->push_back(b->elements[i].id);
  }
  return 1;
}

EXPORT unsigned ElementBlock_nodesPerElement(int type) { return topology(type).nodes; }
EXPORT unsigned ElementBlock_isVolumeElement(int type) { return topology(type).volume; }
EXPORT unsigned ElementBlock_surfacesPerElement(int type) { return words(topology(type).faces).size(); }
EXPORT UIntArr *ElementBlock_elementSurface(int type, unsigned index) {
  IN_RANGE(index, words(topology(type).faces).size(), nullptr) return new UIntArr(surface(type, index));
}
