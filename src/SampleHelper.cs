/// <summary>
/// Declares an empty internal class with no fields or methods, so it holds no state.
/// </summary>
internal class SampleHelper {
}
