/*
 * Sends and manages documents attached to a parent record, named by a DocumentParentType and an
 * id. Uploading first asks the API for a ticket, puts the bytes straight to the ticket's URL with
 * a separate static HttpClient, then tells the API the upload is complete. If getting the ticket
 * or the storage put throws, the whole file is sent as a multipart form through the API instead.
 * The remaining methods are thin wrappers that build a path relative to the "documents" area and
 * call the base helpers.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Documents;

namespace Galtaro.Api.Client.Areas.Documents;

public class DocumentArea(IAuthenticatedWebClient client) : GaltaroTenantAreaBase(client, "documents")
{
    public async Task<List<DocumentListItemDto>> GetForParentAsync(DocumentParentType parentType, int parentId, bool includeChildren = false)
    {
        // The enum's name and the id form the path, and includeChildren goes as a separate named
        // value.
        return await GetAsync<List<DocumentListItemDto>>($"{parentType}/{parentId}", new Dictionary<string, object?>
        {
            ["includeChildren"] = includeChildren
        });
    }

    /// <summary>
    /// Only the ticket request and the storage put are inside the try block. A failure in either
    /// starts over on the API route, so no half-finished direct upload is ever completed.
    /// </summary>
    public async Task<DocumentUploadResultDto> UploadAsync(DocumentParentType parentType, int parentId, string fileName, string? contentType, byte[] content, string? description = null)
    {
        // First try the direct path - the bytes are PUT straight into storage,
        // so they never pass through the API.
        DirectUploadTicketDto ticket = null;
        try
        {
            // Size is the byte count of content, so a 2 MiB file reports 2097152.
            ticket = await PostAsync<DirectUploadTicketDto>($"{parentType}/{parentId}/uploads", new DirectUploadRequest
            {
                FileName = fileName,
                ContentType = contentType,
                Size = content.Length
            });

            await PutToStorageAsync(ticket, contentType, content);
        }
        catch (Exception)
        {
            // Either this environment has not been set up for it or the store
            // refused the upload. Falling back is better than a failed save.
            return await UploadThroughApiAsync(parentType, parentId, fileName, contentType, content, description);
        }

        // This completion call is outside the try block, so its errors reach the caller without a
        // fallback; ticket is set here because the try block finished.
        return await PostAsync<DocumentUploadResultDto>($"{parentType}/{parentId}/uploads/{ticket.UploadKey}/complete", new CompleteDirectUploadRequest
        {
            FileName = fileName,
            ContentType = contentType,
            Description = description
        });
    }

    // The upload URL points at storage, not at the API. Talking to it with the
    // shared HttpClient would send this app's credentials and cookies to it.
    private static readonly HttpClient BlobHttp = new() { Timeout = TimeSpan.FromMinutes(10) };

    /// <summary>
    /// Blank or null content types become application/octet-stream. A non-success status throws
    /// from EnsureSuccessStatusCode, which UploadAsync catches to fall back.
    /// </summary>
    private static async Task PutToStorageAsync(DirectUploadTicketDto ticket, string? contentType, byte[] content)
    {
        using var request = new HttpRequestMessage(HttpMethod.Put, ticket.UploadUrl)
        {
            Content = new ByteArrayContent(content)
        };

        request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(string.IsNullOrWhiteSpace(contentType) ? "application/octet-stream" : contentType);

        // The ticket's headers are copied as given; the bool from TryAddWithoutValidation is
        // ignored, so a header the request refuses is dropped without notice.
        foreach (var (name, value) in ticket.Headers)
            request.Headers.TryAddWithoutValidation(name, value);

        using var response = await BlobHttp.SendAsync(request);
        response.EnsureSuccessStatusCode();
    }

    private async Task<DocumentUploadResultDto> UploadThroughApiAsync(DocumentParentType parentType, int parentId, string fileName, string? contentType, byte[] content, string? description)
    {
        // The description field is sent only when it is not blank; otherwise no extra fields go
        // with the file.
        var fields = string.IsNullOrWhiteSpace(description)
            ? null
            : new Dictionary<string, string> { ["description"] = description };

        return await PostFileAsync<DocumentUploadResultDto>($"{parentType}/{parentId}", "file", fileName, content, contentType, fields);
    }

    public async Task<DocumentUploadResultDto> ReplaceContentAsync(int documentId, string fileName, string? contentType, byte[] content)
    {
        // A PUT to the document's content path swaps the file; unlike the first upload, no
        // description is sent.
        return await PutFileAsync<DocumentUploadResultDto>($"{documentId}/content", "file", fileName, content, contentType);
    }

    public async Task<DocumentUploadResultDto> CreateExternalAsync(DocumentParentType parentType, int parentId, CreateExternalDocumentRequest request)
    {
        return await PostAsync<DocumentUploadResultDto>($"{parentType}/{parentId}/external", request);
    }

    public async Task<DocumentDto> GetAsync(int documentId)
    {
        return await GetAsync<DocumentDto>($"{documentId}");
    }

    public async Task<DocumentUrlDto> GetPreviewPageAsync(int documentId, int page)
    {
        return await GetAsync<DocumentUrlDto>($"{documentId}/preview/{page}/url");
    }

    public async Task AttachAsync(int documentId, DocumentParentType parentType, int parentId)
    {
        // All three identifiers travel in the path and no body is sent.
        await PostAsync($"{documentId}/attach/{parentType}/{parentId}");
    }

    public async Task DetachAsync(DocumentParentType parentType, int parentId, int documentId)
    {
        // The detach path lists the parent before the document, the reverse of the attach path.
        await DeleteAsync($"{parentType}/{parentId}/{documentId}");
    }

    public async Task DeleteAsync(int documentId)
    {
        // The interpolated argument is a string, which this class's int overload cannot take, so
        // the call resolves to the base class's DeleteAsync and not back into this method.
        await DeleteAsync($"{documentId}");
    }
}
