// Stand-in for the game's API, a host program that is not rebuilt: just the members the mod and the example call.
namespace Vintagestory.API.Common
{
    public interface ILogger;
    public interface ICoreAPI;

    public class ModInfo
    {
        public string ModID { get; set; } = "";
    }

    public class Mod
    {
        public ModInfo Info { get; set; } = new();
        public ILogger Logger { get; set; } = null!;
    }

    public abstract class ModSystem
    {
        public Mod Mod { get; set; } = null!;
        public virtual void StartPre(ICoreAPI api) { }
        public virtual void Start(ICoreAPI api) { }
        public virtual void StartServerSide(Server.ICoreServerAPI api) { }
        public virtual void StartClientSide(Client.ICoreClientAPI api) { }
        public virtual void Dispose() { }
    }

    public class Entity
    {
        public SyncedTreeAttribute WatchedAttributes { get; } = new();
    }

    public class SyncedTreeAttribute
    {
        /// <summary>
        /// This stub holds only ints and syncs nothing, unlike the game's SyncedTreeAttribute,
        /// which stores typed tree attributes and marks changes for clients.
        /// </summary>
        readonly Dictionary<string, int> ints = new();
        public void SetInt(string key, int value) => ints[key] = value;
        public int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
    }
}

namespace Vintagestory.API.Server { public interface ICoreServerAPI; }
namespace Vintagestory.API.Client { public interface ICoreClientAPI; }
