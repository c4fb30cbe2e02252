/*
 * Routes user, role and tenant operations through static delegate hooks that callers can assign,
 * and fills any hook still null on first use from a logic service resolved out of a shared TinyIoC
 * container. Each wrapper method checks its hook and resolves the matching interface through
 * Container.Resolve only while the hook is null. It then stores the bound method and invokes it.
 * Container builds the shared container lazily from TinyIoCContainer.Current and auto-registers
 * concrete classes from its own assembly before it answers the first resolve.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;
using Nancy.TinyIoc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MelsaLor.Logic.CustomConfiguration
{
	/// <summary>
	/// Login, ValidateToken and GetAccessToken are only stored here; nothing in this class calls or
	/// fills them, so they stay null until assigned elsewhere.
	/// </summary>
	public static class UserIntegrationConfig
	{
		public static Func<Framework.Models.UserManagement.LoginArgs, bool> Login { get; set; }
		public static Func<Framework.Models.UserManagement.ValidateTokenArgs, Framework.Models.UserManagement.ValidateTokenResult> ValidateToken { get; set; }
		public static Func<Framework.Models.UserManagement.GenerateAccessTokenArgs, string> GetAccessToken { get; set; }

		/// <summary>
		/// Assigning this before the first AddOrUpdateUser call replaces the IUserLogic binding;
		/// once it is non-null it is never resolved again.
		/// </summary>
		public static Func<Framework.Models.DBStructure.UserDetail, User> ExternalUserAddedOrUpdated;
		/// <summary>
		/// Creates or updates an embedded user 
		/// </summary>
		/// <param name="user"></param>
		/// <returns></returns>
		public static User AddOrUpdateUser(Framework.Models.DBStructure.UserDetail user)
		{
			if (ExternalUserAddedOrUpdated == null)
			{
				var userLogic = Container.Resolve<IUserLogic>();
				if (userLogic != null)
					ExternalUserAddedOrUpdated = userLogic.ExternalUserAddedOrUpdated;
			}
			// If IUserLogic could not be resolved, the hook stays null, this call returns null,
			// and the next call tries to resolve it again.
			return ExternalUserAddedOrUpdated?.Invoke(user);
		}

		public static Func<string, Guid?, string, bool> ExternalUserLogOff;

		/// <summary>
		/// Logs user off
		/// </summary>
		/// <param name="userName"></param>
		/// <param name="tenantName"></param>
		/// <returns></returns>
		public static bool LogOff(string userName, string tenantName = "")
		{
			if (ExternalUserLogOff == null)
			{
				var userLogic = Container.Resolve<IUserLogic>();
				if (userLogic != null)
					ExternalUserLogOff = userLogic.Logout;
			}
			// The Guid argument is always passed as null, and tenantName defaults to an empty
			// string rather than null.
			return ExternalUserLogOff(userName, null, tenantName);
		}
	}

	/// <summary>
	/// Uses the same lazy binding as UserIntegrationConfig: AddOrUpdateRole binds SaveExternalRole,
	/// AddRole binds AddExternalRole and HasRole binds HasRole. Each is cached in its own field, so
	/// filling one hook does not fill the others.
	/// </summary>
	public static class RoleIntegrationConfig
	{
		public static Func<RoleDetail, RoleDetail> ExternalRoleAddedOrUpdated;
		/// <summary>
		/// Create or Update Role 
		/// </summary>
		/// <param name="role"></param>
		/// <returns></returns>
		public static RoleDetail AddOrUpdateRole(RoleDetail role)
		{
			if (ExternalRoleAddedOrUpdated == null)
			{
				var roleLogic = Container.Resolve<IRoleLogic>();
				if (roleLogic != null)
					ExternalRoleAddedOrUpdated = roleLogic.SaveExternalRole;
			}
			return ExternalRoleAddedOrUpdated?.Invoke(role);
		}

		public static Func<RoleDetail, RoleDetail> ExternalRoleAdded;
		/// <summary>
		/// Create Role if it Doesn't exist
		/// </summary>
		/// <param name="role"></param>
		/// <returns></returns>
		public static RoleDetail AddRole(RoleDetail role)
		{
			if (ExternalRoleAdded == null)
			{
				var roleLogic = Container.Resolve<IRoleLogic>();
				if (roleLogic != null)
					ExternalRoleAdded = roleLogic.AddExternalRole;
			}
			return ExternalRoleAdded?.Invoke(role);
		}

		public static Func<RoleDetail, bool> ExternalHasRole;

		public static bool HasRole(RoleDetail role)
		{
			if (ExternalHasRole == null)
			{
				var roleLogic = Container.Resolve<IRoleLogic>();
				if (roleLogic != null)
					ExternalHasRole = roleLogic.HasRole;
			}
			return ExternalHasRole(role);
		}
	}

	/// <summary>
	/// Follows RoleIntegrationConfig for tenants and resolves Tenant.ITenantLogic separately for
	/// each of its three hooks.
	/// </summary>
	public static class TenantIntegrationConfig
	{
		public static Func<Framework.Models.Tenants, Framework.Models.Tenants> ExternalTenantAddedOrUpdated;

		public static Framework.Models.Tenants AddOrUpdateTenant(Framework.Models.Tenants tenant)
		{
			if (ExternalTenantAddedOrUpdated == null)
			{
				var tenantLogic = Container.Resolve<Tenant.ITenantLogic>();
				if (tenantLogic != null)
					ExternalTenantAddedOrUpdated = tenantLogic.SaveExternalTenant;
			}
			return ExternalTenantAddedOrUpdated?.Invoke(tenant);
		}


		public static Func<Framework.Models.Tenants, Framework.Models.Tenants> ExternalTenantAdded;
		/// <summary>
		/// Create Tenant if it Doesn't exist
		/// </summary>
		/// <param name="tenant"></param>
		/// <returns></returns>
		public static Framework.Models.Tenants AddTenant(Framework.Models.Tenants tenant)
		{
			if (ExternalTenantAdded == null)
			{
				var tenantLogic = Container.Resolve<Tenant.ITenantLogic>();
				if (tenantLogic != null)
					ExternalTenantAdded = tenantLogic.AddExternalTenant;
			}
			return ExternalTenantAdded?.Invoke(tenant);
		}

		public static Func<Framework.Models.Tenants, bool> ExternalHasTenant;

		public static bool HasTenant(Framework.Models.Tenants tenant)
		{
			if (ExternalHasTenant == null)
			{
				var tenantLogic = Container.Resolve<Tenant.ITenantLogic>();
				if (tenantLogic != null)
					ExternalHasTenant = tenantLogic.HasTenant;
			}
			return ExternalHasTenant(tenant);
		}
	}

	public class Container
	{
		/// <summary>
		/// Lazy runs this factory on the first access to Value, so the current TinyIoC container is
		/// scanned and registered once before Resolve reads from it; in the default Lazy mode,
		/// concurrent first calls share one result.
		/// </summary>
		private static readonly Lazy<TinyIoCContainer> _container = new Lazy<TinyIoCContainer>(() =>
		{
			var container = TinyIoCContainer.Current;
			return AutoResolve(container);
		});

		/// <summary>
		/// Records containers already processed by AutoResolve, so a later call with the same
		/// container returns at once without registering types again.
		/// </summary>
		private static List<TinyIoCContainer> _loadedContainers = new List<TinyIoCContainer>();
		public static TinyIoCContainer AutoResolve(TinyIoCContainer container)
		{
			if (_loadedContainers.Contains(container)) return container;
			//Auto register all dll files starting with "Teltera"
			var thisAssemply = typeof(Container).Assembly;

			var assemblies=AppDomain.CurrentDomain.GetAssemblies()
				.Where(g => g.FullName.StartsWith("MelsaLor.Logic", StringComparison.Ordinal));
			// The filter passed to AutoRegister excludes a type when it returns true, so only
			// concrete classes from this assembly are registered, even though the assembly list
			// matches every "MelsaLor.Logic" assembly loaded now. Assemblies loaded later are
			// never scanned for an already processed container.
			container.AutoRegister(assemblies, DuplicateImplementationActions.RegisterMultiple, g => g.IsAbstract || g.IsInterface || g.Assembly != thisAssemply);
			if (!_loadedContainers.Contains(container))
			{
				_loadedContainers.Add(container);
			}
			return container;
		}

		/// <summary>
		/// Returns null instead of throwing when T cannot be resolved, because TryResolve reports
		/// failure through its bool result and leaves the out value null; the integration classes
		/// depend on this null to leave their hooks unset.
		/// </summary>
		public static T Resolve<T>() where T : class
		{
			T resolved = null;
			_container.Value.TryResolve<T>(out resolved);
			return resolved;
		}
	}
}
