/*
 * Stand-in for TMG's administration COM interop (Microsoft.Isa.Interop), which no package
 * registry serves. It is not TMG: it holds one TMG server, member of one enterprise array, in
 * memory for the life of the process, with only the types and members the configuration tool
 * calls. Every FPCClass sees the same enterprise, containing array and containing server. Adding a
 * web filter or filter reference whose GUID is already there throws the COM "already exists" error.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Isa.Interop
{
	public enum FpcFilterPriority { fpcFilterPriorityMedium }

	public enum FpcFilterDirection { fpcFilterDirectionInbound }

	public enum FpcIncludeStatus { fpcInclude }

	public interface IFPC2
	{
		FPCEnterprise Enterprise { get; }
		FPCArrays Arrays { get; }
		void ConnectToConfigurationStorageServer(string server, string userName, string domain, string password, string alternateServer, string alternateUserName, string alternateDomain);
		void DisconnectFromConfigurationStorageServer();
		FPCArray GetContainingArray();
		object GetContainingServer();
	}

	public interface FPC : IFPC2
	{
	}

	public class FPCClass : FPC
	{
		private static readonly FPCEnterprise enterprise = new FPCEnterprise();
		private static readonly FPCArray array = new FPCArray();
		private static readonly FPCServer server = new FPCServer();

		public FPCEnterprise Enterprise { get { return enterprise; } }
		public FPCArrays Arrays { get { return new FPCArrays(array); } }
		public void ConnectToConfigurationStorageServer(string server, string userName, string domain, string password, string alternateServer, string alternateUserName, string alternateDomain) { }
		public void DisconnectFromConfigurationStorageServer() { }
		public FPCArray GetContainingArray() { return array; }
		public object GetContainingServer() { return server; }
	}

	/// <summary>
	/// The COM error TMG gives for an item that is already there (HRESULT_FROM_WIN32(ERROR_ALREADY_EXISTS)).
	/// </summary>
	internal static class AlreadyExists
	{
		public static COMException Error(string guid)
		{
			return new COMException("Cannot create a file when that file already exists: " + guid, unchecked((int)0x800700B7));
		}
	}

	public class FPCExtensions
	{
		private readonly FPCWebFilters webFilters = new FPCWebFilters();
		public FPCWebFilters WebFilters { get { return webFilters; } }
	}

	public class FPCEnterprise
	{
		private readonly FPCExtensions extensions = new FPCExtensions();
		public FPCExtensions Extensions { get { return extensions; } }
	}

	public class FPCArray
	{
		private readonly FPCExtensions extensions = new FPCExtensions();
		public FPCExtensions Extensions { get { return extensions; } }
	}

	public class FPCArrays : IEnumerable
	{
		private readonly List<FPCArray> arrays;
		public FPCArrays(params FPCArray[] arrays) { this.arrays = new List<FPCArray>(arrays); }
		public int Count { get { return arrays.Count; } }
		public IEnumerator GetEnumerator() { return arrays.GetEnumerator(); }
	}

	public class FPCWebFilter
	{
		public string Description { get; set; }
		public string Vendor { get; set; }
		public string Version { get; set; }
		public bool Enabled { get; set; }
	}

	public class FPCWebFilters
	{
		private readonly Dictionary<string, FPCWebFilter> filters = new Dictionary<string, FPCWebFilter>();

		public FPCWebFilter Add(string guid, string name, string relativePath, FpcFilterPriority priority, FpcFilterDirection direction)
		{
			if (filters.ContainsKey(guid)) throw AlreadyExists.Error(guid);
			FPCWebFilter filter = new FPCWebFilter();
			filters.Add(guid, filter);
			return filter;
		}

		public void Remove(string guid) { filters.Remove(guid); }
		public void Save(bool fResetRequiredServices, bool reloadConfiguration) { }
	}

	public interface IFPCServer2
	{
		FPCRefs InstalledWebFilters { get; }
	}

	public class FPCServer : IFPCServer2
	{
		private readonly FPCRefs installedWebFilters = new FPCRefs();
		public FPCRefs InstalledWebFilters { get { return installedWebFilters; } }
	}

	public class FPCRef
	{
	}

	public class FPCRefs
	{
		private readonly Dictionary<string, FPCRef> refs = new Dictionary<string, FPCRef>();

		public FPCRef Add(string guid, FpcIncludeStatus status)
		{
			if (refs.ContainsKey(guid)) throw AlreadyExists.Error(guid);
			FPCRef r = new FPCRef();
			refs.Add(guid, r);
			return r;
		}

		public void RemoveSpecified(string guid) { refs.Remove(guid); }
		public void Save(bool fResetRequiredServices, bool reloadConfiguration) { }
	}
}
