/*
 * Mod entry point: it applies Harmony patches in StartPre, registers the horse genome interpreter
 * with Genelib in Start, and removes its patches when disposed.
 */
using Genelib;
using HarmonyLib;
using Vintagestory.API.Client;
using Vintagestory.API.Common;
using Vintagestory.API.Server;

namespace EquusFerus;

public class EquusFerusModSystem : ModSystem
{
    public string ModId => Mod.Info.ModID;
    public ILogger Logger => Mod.Logger;
    public ICoreAPI Api { get; private set; } = null!;
    public static EquusFerusModSystem Instance { get; private set; } = null!;
    public static Harmony HarmonyInstance { get; private set; } = null!;

    public override void StartPre(ICoreAPI api)
    {
        base.StartPre(api);
        Api = api;

        // Apply Harmony patches
        HarmonyInstance = new Harmony(ModId);
        // PatchAll applies every Harmony patch class found in this assembly.
        HarmonyInstance.PatchAll();
    }

    public override void Start(ICoreAPI api)
    {
        // Instance stays null until Start runs, so anything reading it during StartPre gets null.
        Instance = this;
        Api = api;

        GenomeType.RegisterInterpreter(new EquusFerusInterpreter());
    }

    public override void StartServerSide(ICoreServerAPI api)
    {
    }

    public override void StartClientSide(ICoreClientAPI api)
    {
    }

    public override void Dispose()
    {
        // Passing ModId removes only the patches registered under this mod's Harmony id.
        HarmonyInstance.UnpatchAll(ModId);
    }
}
