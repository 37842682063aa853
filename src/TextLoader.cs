using System.IO;

/// <summary>
/// Reads the text resources embedded in the program.
/// </summary>
static class TextLoader {
  public static string ReadText(string name) {
    using (var reader = new StreamReader(typeof(TextLoader).Assembly.GetManifestResourceStream(name))) {
      return reader.ReadToEnd();
    }
  }
}
