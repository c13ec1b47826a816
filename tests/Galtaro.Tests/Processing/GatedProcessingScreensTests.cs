/*
 * Calls the client methods behind the gated processing screens against a LoopbackServer from
 * GaltaroClientTests, using the client helper from the advanced search tests. Each test captures
 * the body or query the client sent, through a local function or a captured local in the server
 * lambda. It then checks both the parsed reply and that capture. Each test follows its screen's
 * order: read first, then act on what was read.
 */
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.ProspectSignup;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Processing;

// The gated screens, each through the client calls its control makes: commission processing
// (CommissionProcessingControl: an employee's lanes, then the stamp), signup review (SignupReviewControl:
// the pending list, then apply to a match), the prospect-signup settings (ProspectSignupSettingsControl:
// load, then save) and import (ImportControl: the areas, then an area's definitions and history).
public class GatedProcessingScreensTests
{
    [Fact]
    public async Task Commission_processing_reads_an_employees_ready_lines_and_stamps_them_with_the_payroll_date()
    {
        // Set by Stamp when the client posts. Stays null if no stamp request arrives.
        string? stamped = null;
        using var server = new LoopbackServer((request, body) => request.Url!.AbsolutePath switch
        {
            "/order/commission-payroll/2" => (200, """{"employeeId":2,"basis":2,"ready":[{"id":1001,"employeeId":2,"orderId":5101,"amount":24.90}],"pending":[]}"""),
            "/order/commission-payroll/stamp" when request.HttpMethod == "POST" => Stamp(body),
            _ => (404, string.Empty),
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        var payroll = await client.GaltaroTenant!.Order.GetCommissionPayrollAsync(2);
        // Stamps exactly the ready line ids returned by the read, so the body should list 1001.
        var result = await client.GaltaroTenant.Order.StampCommissionPayrollAsync(new CommissionPayrollStampRequestDto
        {
            EmployeeId = 2, PayrollDate = new DateOnly(2026, 12, 12), OrderCommissionIds = payroll!.Ready.Select(l => l.Id).ToList(),
        });

        // The reply's basis 2 is expected to come back as CommissionPayBasis.Paid.
        Assert.Equal(CommissionPayBasis.Paid, payroll.Basis);
        Assert.Equal((true, 1, 24.90m), (result!.Success, result.Count, result.Total));
        // The payroll date is sent camel-cased as a yyyy-MM-dd string.
        Assert.Contains("\"payrollDate\":\"2026-12-12\"", stamped);
        Assert.Contains("\"orderCommissionIds\":[1001]", stamped);

        (int, string) Stamp(string body)
        {
            stamped = body;
            return (200, """{"success":true,"count":1,"total":24.90}""");
        }
    }

    [Fact]
    public async Task Signup_review_lists_the_pending_signups_and_applies_one_to_the_matched_contact()
    {
        string? applied = null;
        using var server = new LoopbackServer((request, body) => request.Url!.AbsolutePath switch
        {
            "/prospect-signup/review" => (200, """[{"id":1101,"submittedTimeUtc":"2026-12-12T15:05:00Z","status":0,"formName":"Website intake","name":"Jordan Rivera","lines":[{"label":"Email","value":"jordan.rivera@mail.example"}],"matches":[{"entityId":3,"name":"Rivera, Jordan","reason":"Same email address"}]}]"""),
            "/prospect-signup/review/1101/apply" when request.HttpMethod == "POST" => Apply(body),
            _ => (404, string.Empty),
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        // Exactly one pending signup with exactly one suggested match is expected.
        var signup = Assert.Single((await client.GaltaroTenant!.ProspectSignup.GetPendingSubmissionsAsync())!);
        // The path carries the signup id, and the body carries the matched entity id.
        var result = await client.GaltaroTenant.ProspectSignup.ApplySubmissionAsync(signup.Id, Assert.Single(signup.Matches).EntityId);

        Assert.Equal("Website intake", signup.FormName);
        Assert.True(result!.Done);
        Assert.Contains("\"entityId\":3", applied);

        (int, string) Apply(string body)
        {
            applied = body;
            return (200, """{"done":true,"entityId":3}""");
        }
    }

    [Fact]
    public async Task Prospect_signup_settings_load_and_save_the_forms()
    {
        string? saved = null;
        // Routes on path and method, so the one settings path serves both the load and the save.
        using var server = new LoopbackServer((request, body) => (request.Url!.AbsolutePath, request.HttpMethod) switch
        {
            ("/prospect-signup/settings", "GET") => (200, """{"settings":{"forms":[{"id":"intake","name":"Website intake","isActive":true}]},"sharedLinkUrls":{"intake":"http://localhost/signup/intake"}}"""),
            ("/prospect-signup/settings", "PUT") => Save(body),
            _ => (404, string.Empty),
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        var settings = await client.GaltaroTenant!.ProspectSignup.GetSettingsAsync();
        // Edits the loaded object in place and saves it back whole.
        settings!.Settings.Forms[0].ThankYouText = "Thanks, we will be in touch.";
        var after = await client.GaltaroTenant.ProspectSignup.SaveSettingsAsync(settings);

        Assert.Equal("http://localhost/signup/intake", settings.SharedLinkUrls["intake"]);
        Assert.Contains("\"thankYouText\":\"Thanks, we will be in touch.\"", saved);
        Assert.Equal("Thanks, we will be in touch.", Assert.Single(after!.Settings.Forms).ThankYouText);

        (int, string) Save(string body)
        {
            saved = body;
            // Echoes the saved body, so the returned settings show exactly what was sent.
            return (200, body);
        }
    }

    [Fact]
    public async Task Import_lists_its_areas_then_an_areas_definitions_and_history()
    {
        string? historyQuery = null;
        using var server = new LoopbackServer((request, _) =>
        {
            switch (request.Url!.AbsolutePath)
            {
                case "/import/targets": return (200, """[{"key":"customers","label":"Customers","fields":[{"key":"name","label":"Name","isRequired":true}]}]""");
                case "/import/customers/profiles": return (200, """[{"id":1201,"name":"Trade show leads"}]""");
                case "/import/customers/batches":
                    // Records the query so the paging of the history call can be checked.
                    historyQuery = request.Url.Query;
                    return (200, """[{"id":1301,"targetKey":"customers","status":3,"fileName":"show-leads.csv","totalRows":3,"createdCount":2,"updatedCount":1}]""");
                default: return (404, string.Empty);
            }
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        var area = Assert.Single((await client.GaltaroTenant!.Import.ListTargetsAsync())!);
        // The area key from the target list becomes the path segment of the profile and batch
        // calls.
        var definition = Assert.Single((await client.GaltaroTenant.Import.ListProfilesAsync(area.Key))!);
        var batch = Assert.Single((await client.GaltaroTenant.Import.ListBatchesAsync(area.Key))!);

        Assert.Equal("Trade show leads", definition.Name);
        // The reply's status 3 is expected to map to Completed.
        Assert.Equal((Galtaro.Data.Dto.Import.ImportBatchStatusEnum.Completed, 2, 1), (batch.Status, batch.CreatedCount, batch.UpdatedCount));
        // The history call is expected to ask for 50 batches.
        Assert.Contains("take=50", historyQuery);
    }
}
