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
        /// The current entity's identifier, 0 while no entity is loaded.
        /// </summary>
        public IState<int> EntityId => State<int>.Async(this, async ct => (await EntityService.CurrentEntity)?.Id ?? 0);
        public IState<string> Name => State<string>.Empty(this);

        /// <summary>
        /// The edited identifier and name, falling back to 0 and an empty name when either state
        /// is null; the caller saves them onto the loaded entity.
        /// </summary>
        public async Task<Galtaro.Data.Dto.Entities.EntityDto> ToDto()
        {
            var dto = new Galtaro.Data.Dto.Entities.EntityDto
            {
                Id = EntityId is not null ? await EntityId : 0, 
                Name = Name is not null ? await Name : string.Empty
            };

            return dto;
        }
    }
}
