#nullable enable
using System.Threading.Tasks;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial class PersonEditorViewModel
{
	/// <summary>
	/// Waits for the prefix and suffix lists, so the dialog's combo boxes hold their choices before
	/// the dialog takes its unchanged-state baseline.
	/// </summary>
	public async Task LoadAsync()
	{
		_ = await Model.PersonPrefixes;
		_ = await Model.PersonSuffixes;
	}
}
