// Stand-in for the string table that the author's obfuscator embeds; this source does not hold it.
// The strings stay hidden: each id is returned as its own key, in decimal, and nothing else.
static class EmbeddedStringTable {
  public static string GetString(int id) {
    return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
}
