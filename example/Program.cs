// The start: does the game's part (loads modinfo.json, starts the mod) and Genelib's (interprets a genome).
using System.Text.Json;
using EquusFerus;
using Genelib;
using Vintagestory.API.Common;

public static class Program
{
    public static void Main(string[] args) => Console.WriteLine($"textureIndex {TextureIndex(args)}");

    // One gene an argument, as gene=allele/allele.
    public static int TextureIndex(string[] genes)
    {
        var json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "modinfo.json"));
        var info = JsonSerializer.Deserialize<ModInfo>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true })!;
        var system = new EquusFerusModSystem { Mod = new Mod { Info = info } };
        var api = new GameApi();
        system.StartPre(api);
        system.Start(api);

        var genetics = new EntityBehaviorGenetics(new Entity(), Genome.Parse(genes));
        GenomeType.Interpreters["EquusFerus"].Interpret(genetics);
        return genetics.entity.WatchedAttributes.GetInt("textureIndex");
    }

    class GameApi : ICoreAPI;
}
