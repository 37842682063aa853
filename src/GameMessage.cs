/// <summary>
/// Carries the four texts for a guess's outcome: headline, detail, status and footer; any of them
/// can be null.
/// </summary>
class GameMessage {
  string headline;
  string detail;
  string status;
  string footer;

  public string Headline { get; private set; }
  public string Detail { get; private set; }
  public string Status { get; private set; }
  public string Footer { get; private set; }

  public GameMessage(string headline, string detail, string status, string footer) {
    Headline = headline;
    Detail = detail;
    Status = status;
    Footer = footer;
  }
}
