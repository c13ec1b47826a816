/*
 * Builds Google geography providers: the constructor stores one HttpClient and one set of JSON
 * options, and each GetProvider call passes both, with the caller's settings and optional key
 * monitor, into a new GoogleGeographyProvider.
 */
using System.Net.Http;
using System.Text.Json;

using Galtaro.Common.Geography;
using Galtaro.Data.Dto.Geography;

namespace Geography.Google
{
    /// <summary>
    /// 供应方对象工厂。获取供应方供应商设置DTO，即<see cref="GeographyApiSettingsDto"/>，基于这个设置，创建对应的供应方类。
    /// </summary>
    public sealed class GoogleGeographyProviderFactory : IGeographyProviderFactory
    {
        // 共享进程级HTTP管道
        private readonly HttpClient _http;

        // 应用层的JSON序列化选项，传给创建的供应方
        private readonly JsonSerializerOptions _json;

        public GoogleGeographyProviderFactory(HttpClient http, JsonSerializerOptions json)
        {
            _http = http;
            _json = json;
        }

        /// <summary>
        /// Each call returns a fresh provider; only the HTTP client and the JSON options are shared
        /// between providers.
        /// </summary>
        public IGeographyProvider GetProvider(GeographyApiSettingsDto settings, IGeographyKeyMonitor? monitor = null) =>
            new GoogleGeographyProvider(_http, settings, _json, monitor);
    }
}
