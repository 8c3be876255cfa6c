// Stand-in for Genelib, which no registry serves: just the members the mod and the example call.
using Vintagestory.API.Common;

namespace Genelib;

public interface GeneInterpreter
{
    string Name { get; }
    void Interpret(EntityBehaviorGenetics genetics);
}

public class GenomeType
{
    // Registered interpreters by their Name, where the game's side finds them.
    public static Dictionary<string, GeneInterpreter> Interpreters { get; } = new();
    public static void RegisterInterpreter(GeneInterpreter interpreter) => Interpreters[interpreter.Name] = interpreter;
}

public class EntityBehaviorGenetics(Entity entity, Genome genome)
{
    public Entity entity = entity;
    public Genome Genome => genome;
}

// Two alleles for each gene; asking about a gene it lacks throws.
public class Genome(Dictionary<string, string[]> genes)
{
    // From texts such as cream=cream/wildtype, one gene each.
    public static Genome Parse(IEnumerable<string> texts) => new(texts.ToDictionary(
        text => text.Split('=')[0],
        text => text.Split('=', '/') is [_, var first, var second] ? new[] { first, second } : throw new FormatException(text)));

    public bool HasAllele(string gene, string allele) => genes[gene].Contains(allele);
    public bool IsHomozygous(string gene, string allele) => genes[gene].All(a => a == allele);
}
