/// <summary>
/// A hint's state; only LetterHint uses it.
/// </summary>
enum HintState {
}
