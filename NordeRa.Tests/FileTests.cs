/*
 * Writes model files into a new temporary folder for each test instance, which Dispose deletes
 * with its contents, and reads them back through File, Database and Case. The tests cover settings
 * round trips, id allocation, user text files, append mode, the refusals of writeBlock and the
 * constructors, and format detection. Nodes builds the smallest node block that writeBlock
 * accepts: one node, no ids.
 */
using System;
using System.IO;
using Ixrivex.NordeRa;
using Ixrivex.NordeRa.VTFx;
using Xunit;
using File = Ixrivex.NordeRa.VTFx.File;

public class FileTests : IDisposable {
  readonly string dir = Directory.CreateTempSubdirectory("nordera").FullName;

  public void Dispose() {
    Directory.Delete(dir, true);
  }

  Str PathOf(string name) {
    return new Str(Path.Combine(dir, name));
  }

  static NodeBlock Nodes(int id) {
    NodeBlock nodes = new NodeBlock(id, false);
    nodes.addNode(0, 0, 0);
    return nodes;
  }

  [Fact]
  public void FileIsWrittenThenOpenedAndReadBack() {
    FileSettings settings = new FileSettings();
    // Defaults are binary output and an empty vendor name.
    Assert.True(settings.Binary);
    Assert.Equal("", settings.VendorName.ToString());
    settings.Binary = false;
    settings.CompressionLevel = 5;
    settings.CreateDigitalSignature = true;
    settings.VendorName = new Str("Ixrivex");
    settings.Password = new Str("secret");
    File file = new File();
    Assert.True(file.create(PathOf("model.vtfx"), settings));
    // Null settings work elsewhere, so this create fails because the File already has a file
    // created.
    Assert.False(file.create(PathOf("other.vtfx"), null));
    Assert.Equal(1, file.unusedDatabaseId());
    Database first = new Database(file, new Str("First"), 3);
    // The next unused id follows the highest in use: after 3 this gives 4, and the reopened file
    // reports 5.
    new Database(file, new Str("Second"), file.unusedDatabaseId());
    Assert.True(first.writeBlock(Nodes(1)));
    // The last argument must name an existing database id, here 4 from the second database; the
    // constructor test shows that an id without a database throws.
    new Case(file, new Str("Case"), 1, 4);
    string text = "line 1\nlinje 2 – ✓\n";
    Assert.True(file.addUserTextFile(new Str("notes.txt"), new Str(text)));
    Assert.True(file.close());
    // A second close fails once the file is closed.
    Assert.False(file.close());

    File read = new File();
    Assert.True(read.open(PathOf("model.vtfx")));
    Assert.Equal(2u, read.DatabaseCount);
    Assert.Equal(1u, read.FileCaseCount);
    Assert.Equal(5, read.unusedDatabaseId());
    Assert.Equal(2, read.unusedFileCaseId());
    // database and fileCase take a position, not an id: with two databases position 2 is past the
    // end, and with one case position 1 is.
    Assert.NotNull(read.database(1));
    Assert.Null(read.database(2));
    Assert.Null(read.fileCase(1));
    Assert.Equal("notes.txt", read.userTextFileName(0).ToString());
    Assert.Equal(text, read.userTextFileContent(0).ToString());
    FileSettings back = read.settings();
    Assert.False(back.Binary);
    Assert.Equal(5, back.CompressionLevel);
    Assert.True(back.CreateDigitalSignature);
    Assert.Equal("Ixrivex", back.VendorName.ToString());
    // The reopened settings return every value written except the password, which comes back
    // empty.
    Assert.Equal("", back.Password.ToString());
    // A file opened for reading refuses user text files and new databases, and a second open while
    // it is open fails.
    Assert.False(read.addUserTextFile(new Str("x"), new Str("y")));
    Assert.Throws<ApplicationException>(() => { new Database(read, new Str("Third"), 9); });
    Assert.False(read.open(PathOf("model.vtfx")));
  }

  [Fact]
  public void OpenForAppendAddsABlockAndAUserTextFile() {
    File file = new File();
    file.create(PathOf("a.vtfx"), null);
    new Database(file, new Str("Db"), 1).writeBlock(Nodes(1));
    file.close();
    Assert.True(file.openForAppend(PathOf("a.vtfx")));
    Database db = file.database(0);
    // After append, position 0 holds the database written before; node block id 1 is already there
    // and refused, while id 2 is added.
    Assert.False(db.writeBlock(Nodes(1)));
    Assert.True(db.writeBlock(Nodes(2)));
    Assert.True(file.addUserTextFile(new Str("log"), new Str("appended")));
    Assert.True(file.close());
    string written = System.IO.File.ReadAllText(Path.Combine(dir, "a.vtfx"));
    // Splitting on the marker and subtracting one counts its occurrences; two are expected after
    // the append.
    Assert.Equal(2, written.Split("\nblock 1 ").Length - 1);
    Assert.True(file.open(PathOf("a.vtfx")));
    Assert.Equal("appended", file.userTextFileContent(0).ToString());
  }

  [Fact]
  public void WriteBlockRefusals() {
    File file = new File();
    file.create(PathOf("b.vtfx"), null);
    Database db = new Database(file, new Str("Db"), 1);
    // A block with no nodes is refused, and so is a repeated id unless it is -1; once the file is
    // closed every write fails.
    Assert.False(db.writeBlock(new NodeBlock(1, false)));
    Assert.True(db.writeBlock(Nodes(1)));
    Assert.False(db.writeBlock(Nodes(1)));
    Assert.True(db.writeBlock(Nodes(-1)));
    Assert.True(db.writeBlock(Nodes(-1)));
    file.close();
    Assert.False(db.writeBlock(Nodes(2)));
  }

  [Fact]
  public void IsVTFxFileTellsOurFilesApart() {
    File file = new File();
    file.create(PathOf("c.vtfx"), null);
    file.close();
    System.IO.File.WriteAllText(Path.Combine(dir, "other.txt"), "not a model");
    Assert.True(File.isVTFxFile(PathOf("c.vtfx")));
    // isVTFxFile is false for a file of another format and for a missing one; opening either
    // fails, and create fails when the folder does not exist.
    Assert.False(File.isVTFxFile(PathOf("other.txt")));
    Assert.False(File.isVTFxFile(PathOf("missing.vtfx")));
    Assert.False(file.open(PathOf("other.txt")));
    Assert.False(file.open(PathOf("missing.vtfx")));
    Assert.False(file.create(PathOf("no/such/folder/d.vtfx"), null));
  }

  [Fact]
  public void DisposedDatabaseWrapperLeavesTheFilesDatabase() {
    File file = new File();
    file.create(PathOf("e.vtfx"), null);
    // Disposing a wrapper, from the constructor or from database(0), leaves the database in the
    // file, and a new wrapper can still write to it.
    new Database(file, new Str("Db"), 2).Dispose();
    file.database(0).Dispose();
    using (Database again = file.database(0)) {
      Assert.True(again.writeBlock(Nodes(1)));
    }
    Assert.Equal(1u, file.DatabaseCount);
  }

  [Fact]
  public void ConstructorsAndSettingsRefuseWhatDoesNotFit() {
    File file = new File();
    // A database needs a created file and a unique id; a case needs an existing database id (2 has
    // none) and a case id not yet used.
    Assert.Throws<ApplicationException>(() => { new Database(file, new Str("Db"), 1); });
    file.create(PathOf("f.vtfx"), null);
    new Database(file, new Str("Db"), 1);
    Assert.Throws<ApplicationException>(() => { new Database(file, new Str("Again"), 1); });
    Assert.Throws<ApplicationException>(() => { new Case(file, new Str("Case"), 1, 2); });
    new Case(file, new Str("Case"), 1, 1);
    Assert.Throws<ApplicationException>(() => { new Case(file, new Str("Again"), 1, 1); });
    FileSettings settings = new FileSettings();
    // 10 and -1 both throw and leave the default 0 unchanged.
    Assert.Throws<ArgumentOutOfRangeException>(() => settings.CompressionLevel = 10);
    Assert.Throws<ArgumentOutOfRangeException>(() => settings.CompressionLevel = -1);
    Assert.Equal(0, settings.CompressionLevel);
  }
}
