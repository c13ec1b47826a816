/*
 * Adds the pet-containment view models to the dependency-injection container as transient
 * services, so every resolution creates a new instance. It also adds one singleton search-area
 * registration, built up front, whose delegate creates a new pet search control each call.
 */
using Microsoft.Extensions.DependencyInjection;
using PetContainment.Presentation.AdvancedSearch;
using PetContainment.Presentation.BatteryPlanProcess;
using Galtaro.Shell.Services.Search;

namespace PetContainment.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddGaltaroPetContainmentViewModels(this IServiceCollection services)
    {
        // Register ViewModels
        services.AddTransient<BatteryPlanProcessViewModel>();
        services.AddTransient<FulfillmentViewModel>();
        services.AddTransient<RenewalViewModel>();

        // Register PetSearchAreaControl with SearchAreaRegistration
        services.AddSingleton(new SearchAreaRegistration(
            "pet",
            "Pets",
            80,
            Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum.PetContainment,
            () => new PetSearchAreaControl()));

        // Register Advanced Search ViewModels
        services.AddTransient<AdvancedPetSearchViewModel>();

        // Returning the same collection allows chaining.
        return services;
    }
}
