namespace Galtaro.Shell.Services.Corkboard;

/// <summary>The constants the mock's seed data names.</summary>
public sealed partial class MockCorkboardApi
{
	/// <summary>The IRL of a plain card tied to no record (the seed appends ":photo=…" and similar to it).</summary>
	private const string Plain = "Galtaro:Reminder:Open:0";

	/// <summary>The demo's one customer (the demo page opens <c>DemoCustomers[501]</c>).</summary>
	internal const int DemoCustomerId = 501;

	/// <summary>The card colour of a customer card (CorkboardUi.EntityOrange).</summary>
	private const string EntityOrange = "#FFD0A1";

	/// <summary>
	/// The packaged picture of the demo's photo card. No picture is packaged with the shell, so it is
	/// empty: loading it fails and the card shows its glyph (CorkboardDemo.PhotoAsync).
	/// </summary>
	private const string MugAsset = "";
}
