using System.Threading;
using System.Threading.Tasks;

namespace Galtaro.Components.Docking;

/// <summary>Loads and saves serialized dock layouts by key.</summary>
public interface IDockPersistence
{
	/// <summary>
	/// Returns the serialized layout document stored under the key.
	/// </summary>
	Task<string> LoadAsync(string key, CancellationToken ct = default);

	/// <summary>
	/// Stores the document under the key.
	/// </summary>
	Task SaveAsync(string key, string document, CancellationToken ct = default);
}
