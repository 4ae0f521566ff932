/// <summary>
/// Modes of UserInterface
/// </summary>
public enum InterfaceMode {
	Level,
	Win
}
