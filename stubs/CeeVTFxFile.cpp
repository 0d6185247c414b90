// Stand-in for the native library behind Ixrivex.NordeRa.VTFx (libCeeVTFx.so), which can't be had.
// This file: FileSettings, File, Database and Case.
//
// The file is the stand-in's own plain-text format, not the real VTFx format: it records Binary,
// CompressionLevel and CreateDigitalSignature, but encodes, compresses, signs and encrypts
// nothing, and never holds the password. Its first line is MAGIC; then one line for each record,
// its values written by put (CeeVTFx.h):
//   settings binary compressionLevel createDigitalSignature vendorName applicationName
//   database id name
//   block blockType blockId content      (for the database above it; content is all its values)
//   case id databaseId name
//   text name content
//   end
#include "CeeVTFx.h"
#include <algorithm>
#include <fstream>
#include <sstream>

static const char *MAGIC = "Ixrivex NordeRa VTFx stand-in file 1";

struct FileSettings {
  bool binary = true, signature = false;
  int compression = 0;
  Str vendor, application, password;
};

struct File;
struct Database : RefCountedObject {
  struct Stored { int type, id; std::string content; };
  File *file;  // null once the file has let it go
  Str name;
  int id;
  std::vector<Stored> blocks;
  Database(File *file, const Str &name, int id) : file(file), name(name), id(id) {}
};

struct Case : RefCountedObject {
  Str name;
  int id, databaseId;
  Case(const Str &name, int id, int databaseId) : name(name), id(id), databaseId(databaseId) {}
};

struct File : RefCountedObject {
  enum { CLOSED, READ, WRITE } mode = CLOSED;
  std::string path;
  FileSettings settings;
  std::vector<Database *> databases;
  std::vector<Case *> cases;
  std::vector<std::pair<Str, Str>> texts;
  ~File() { clear(); }
  void clear() {
    for (Database *d : databases) { d->file = nullptr; d->release(); }
    for (Case *c : cases) c->release();
    databases.clear(); cases.clear(); texts.clear();
    settings = FileSettings();
    mode = CLOSED;
  }
  Database *database(int id) const {
    for (Database *d : databases)
      if (d->id == id) return d;
    return nullptr;
  }
  bool hasCase(int id) const {
    for (Case *c : cases)
      if (c->id == id) return true;
    return false;
  }
  bool load(const std::string &from);
  bool save() const;
};

static bool get(std::istream &in, Str &s) {
  size_t n;
  if (!(in >> n) || in.get() != ':') return false;
  s.resize(n);
  return (bool)in.read(&s[0], n);
}

bool File::load(const std::string &from) {
  std::ifstream in(from, std::ios::binary);
  std::string line, word;
  if (!std::getline(in, line) || line != MAGIC) return false;
  while (in >> word) {
    int id, other;
    Str name, content;
    if (word == "end") return true;
    if (word == "settings") {
      in >> settings.binary >> settings.compression >> settings.signature;
      get(in, settings.vendor) && get(in, settings.application);
    } else if (word == "database" && in >> id && get(in, name)) {
      databases.push_back(new Database(this, name, id));
    } else if (word == "block" && !databases.empty() && in >> other >> id && get(in, content)) {
      databases.back()->blocks.push_back({other, id, content});
    } else if (word == "case" && in >> id >> other && get(in, name)) {
      cases.push_back(new Case(name, id, other));
    } else if (word == "text" && get(in, name) && get(in, content)) {
      texts.push_back({name, content});
    } else {
      return false;
    }
    if (!in) return false;
  }
  return false;
}

bool File::save() const {
  std::ofstream out(path, std::ios::binary | std::ios::trunc);
  out.precision(17);
  out << MAGIC << "\nsettings";
  put(out, settings.binary, settings.compression, settings.signature, settings.vendor, settings.application);
  for (Database *d : databases) {
    out << "\ndatabase";
    put(out, d->id, d->name);
    for (auto &b : d->blocks) { out << "\nblock"; put(out, b.type, b.id, b.content); }
  }
  for (Case *c : cases) { out << "\ncase"; put(out, c->id, c->databaseId, c->name); }
  for (auto &t : texts) { out << "\ntext"; put(out, t.first, t.second); }
  out << "\nend\n";
  return (bool)out.flush();
}

EXPORT FileSettings *new_FileSettings() { return new FileSettings(); }
EXPORT void delete_FileSettings(FileSettings *s) { delete s; }
EXPORT void FileSettings_Binary_set(FileSettings *s, unsigned v) { NEED(s, ) s->binary = v; }
EXPORT unsigned FileSettings_Binary_get(FileSettings *s) { NEED(s, 0) return s->binary; }
EXPORT void FileSettings_CreateDigitalSignature_set(FileSettings *s, unsigned v) { NEED(s, ) s->signature = v; }
EXPORT unsigned FileSettings_CreateDigitalSignature_get(FileSettings *s) { NEED(s, 0) return s->signature; }
EXPORT void FileSettings_CompressionLevel_set(FileSettings *s, int level) { NEED(s, ) IN_RANGE(level, 10, ) s->compression = level; }
EXPORT int FileSettings_CompressionLevel_get(FileSettings *s) { NEED(s, 0) return s->compression; }
#define SETTINGS_STR(Name, member) \
  EXPORT void FileSettings_##Name##_set(FileSettings *s, Str *v) { NEED(s, ) NEED(v, ) s->member = *v; } \
  EXPORT Str *FileSettings_##Name##_get(FileSettings *s) { NEED(s, nullptr) return &s->member; }
SETTINGS_STR(VendorName, vendor)
SETTINGS_STR(ApplicationName, application)
SETTINGS_STR(Password, password)

EXPORT File *new_File() { return new File(); }
EXPORT void delete_File(File *f) { NEED(f, ) f->release(); }
EXPORT RefCountedObject *File_SWIGUpcast(File *f) { return f; }
EXPORT unsigned File_create(File *f, Str *name, FileSettings *s) {
  NEED(f, 0) NEED(name, 0)
  if (f->mode != File::CLOSED || !std::ofstream(*name, std::ios::trunc)) return 0;
  f->settings = s ? *s : FileSettings();
  f->path = *name;
  f->mode = File::WRITE;
  return 1;
}
static unsigned openFile(File *f, Str *name, bool append) {
  NEED(f, 0) NEED(name, 0)
  if (f->mode != File::CLOSED) return 0;
  if (!f->load(*name)) { f->clear(); return 0; }
  f->path = *name;
  f->mode = append ? File::WRITE : File::READ;
  return 1;
}
EXPORT unsigned File_open(File *f, Str *name) { return openFile(f, name, false); }
EXPORT unsigned File_openForAppend(File *f, Str *name) { return openFile(f, name, true); }
EXPORT unsigned File_close(File *f) {
  NEED(f, 0) if (f->mode == File::CLOSED) return 0;
  bool saved = f->mode == File::READ || f->save();
  f->clear();
  return saved;
}
EXPORT FileSettings *File_settings(File *f) { NEED(f, nullptr) return &f->settings; }
EXPORT unsigned File_isVTFxFile(Str *name) { NEED(name, 0) File f; return f.load(*name); }
EXPORT unsigned File_addUserTextFile(File *f, Str *name, Str *content) {
  NEED(f, 0) NEED(name, 0) NEED(content, 0) if (f->mode != File::WRITE) return 0;
  f->texts.push_back({*name, *content});
  return 1;
}
EXPORT unsigned File_UserTextFileCount_get(File *f) { NEED(f, 0) return f->texts.size(); }
EXPORT Str *File_userTextFileName(File *f, unsigned i) { NEED(f, nullptr) IN_RANGE(i, f->texts.size(), nullptr) return new Str(f->texts[i].first); }
EXPORT Str *File_userTextFileContent(File *f, unsigned i) { NEED(f, nullptr) IN_RANGE(i, f->texts.size(), nullptr) return new Str(f->texts[i].second); }
EXPORT unsigned File_DatabaseCount_get(File *f) { NEED(f, 0) return f->databases.size(); }
EXPORT Database *File_database(File *f, unsigned i) { NEED(f, nullptr) return i < f->databases.size() ? f->databases[i] : nullptr; }
EXPORT unsigned File_FileCaseCount_get(File *f) { NEED(f, 0) return f->cases.size(); }
EXPORT Case *File_fileCase(File *f, unsigned i) { NEED(f, nullptr) return i < f->cases.size() ? f->cases[i] : nullptr; }
// One more than the highest id in use, 1 when there is none.
template <class T> static int unusedId(const std::vector<T *> &items) {
  if (items.empty()) return 1;
  int highest = items[0]->id;
  for (T *item : items) highest = std::max(highest, item->id);
  return highest + 1;
}
EXPORT int File_unusedDatabaseId(File *f) { NEED(f, 0) return unusedId(f->databases); }
EXPORT int File_unusedFileCaseId(File *f) { NEED(f, 0) return unusedId(f->cases); }

EXPORT Database *new_Database(File *f, Str *name, int id) {
  NEED(f, nullptr) NEED(name, nullptr)
  if (f->mode != File::WRITE) FAIL("The file is not open for writing", nullptr)
  if (f->database(id)) FAIL("The file already has a database with that id", nullptr)
  Database *d = new Database(f, *name, id);
  d->addRef();
  f->databases.push_back(d);
  return d;
}
EXPORT void delete_Database(Database *d) { NEED(d, ) d->release(); }
EXPORT RefCountedObject *Database_SWIGUpcast(Database *d) { return d; }
EXPORT unsigned Database_writeBlock(Database *d, Block *b) {
  NEED(d, 0) NEED(b, 0)
  if (!d->file || d->file->mode != File::WRITE || !b->checkValidity()) return 0;
  for (auto &s : d->blocks)
    if (b->id != -1 && s.type == b->type() && s.id == b->id) return 0;
  std::ostringstream content;
  content.precision(17);
  b->write(content);
  d->blocks.push_back({b->type(), b->id, content.str()});
  return 1;
}

EXPORT Case *new_Case(File *f, Str *name, int id, int databaseId) {
  NEED(f, nullptr) NEED(name, nullptr)
  if (f->mode != File::WRITE) FAIL("The file is not open for writing", nullptr)
  if (f->hasCase(id)) FAIL("The file already has a case with that id", nullptr)
  if (!f->database(databaseId)) FAIL("The file has no database with that id", nullptr)
  Case *c = new Case(*name, id, databaseId);
  c->addRef();
  f->cases.push_back(c);
  return c;
}
EXPORT void delete_Case(Case *c) { NEED(c, ) c->release(); }
EXPORT RefCountedObject *Case_SWIGUpcast(Case *c) { return c; }
