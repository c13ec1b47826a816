namespace Galtaro.Shell.Presentation.Editors;

public sealed partial record OptInChoice(int Id, string Name);
