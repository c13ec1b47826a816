using Windows.System;
using System.Net.Http;

using Galtaro.Api.Client.Infrastructure;

using CommunityToolkit.WinUI.Controls;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    public partial record CompanyEditorModel(IGaltaroClient Client, ICurrentEntityService EntityService, ICacheService Cache)
    {
        /// <summary>
        /// Read through the null-forgiving operator, so this assumes the current entity service
        /// already holds an identifier when the state first loads.
        /// </summary>
        public IState<int> EntityId => State<int>.Value(Activate(this), () => EntityService.EntityId!.Value);
        public IState<string> Name => State<string>.Empty(Activate(this));

        /// <summary>
        /// Sends the company's identifier and name to the back-end service, falling back to 0 and
        /// an empty name when either state is null.
        /// </summary>
        public async Task ToDto()
        {
            var dto = new CompanyDto
            {
                EntityId = EntityId is not null ? await EntityId : 0, 
                Name = Name is not null ? await Name : string.Empty
            };

            // The saved company returned by the service is not used.
            var entity = await Client.SaveCompanyAsync(dto);
        }
    }
}
