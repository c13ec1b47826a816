/*
 * Repeatable assembly-level attribute that records a DTO type together with a resource key, a
 * segment, a cache scope and a default lifetime in days.
 */
namespace Galtaro.Data.Dto.Meta
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class CacheResourceAttribute : Attribute
    {
        public CacheResourceAttribute(Type dtoType, string resourceKey, string segment, CacheScope scope, int defaultTtlDays)
        {
            // Values are stored exactly as passed, with no checks, and every property is get-only.
            this.DtoType = dtoType; this.ResourceKey = resourceKey; this.Segment = segment; this.Scope = scope; this.DefaultTtlDays = defaultTtlDays;
        }
        public Type DtoType { get; }
        public string ResourceKey { get; }
        public string Segment { get; }
        public CacheScope Scope { get; }
        public int DefaultTtlDays { get; }
    }
}
