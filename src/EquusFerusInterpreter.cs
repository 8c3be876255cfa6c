/*
 * Turns a horse's genome into a coat texture choice and stores it on the entity as the
 * "textureIndex" watched attribute. Interpret reads the genome from the genetics behavior and
 * passes it to getTextureIndex, which returns the index. Two special cases return a fixed slot
 * first. Otherwise a base block is chosen from the cream, mealy and dun alleles, then shifted by
 * 0, 1 or 2 for extension and agouti.
 */
using Genelib;

namespace EquusFerus;

public class EquusFerusInterpreter : GeneInterpreter
{
    public string Name => "EquusFerus";

    /// <summary>
    /// Explicit interface implementation, so it can only be called through a GeneInterpreter
    /// reference.
    /// </summary>
    void GeneInterpreter.Interpret(EntityBehaviorGenetics genetics)
    {
        genetics.entity.WatchedAttributes.SetInt("textureIndex", getTextureIndex(genetics.Genome));
    }

    private static int getTextureIndex(Genome genome)
    {
        // Indices 0 to 21 are blocks of three consecutive textures, one block per dilution
        // combination; 24 and 25 are single slots.
        int base_ = 0, mealy = 3, dun = 6, mealyDun = 9,
            cream = 12, creamMealy = 15, creamDun = 18, creamMealyDun = 21,
            silvery = 24,
            greyed = 25;

        // Special cases that override everything
        if (genome.IsHomozygous("cream", "cream")) return silvery;
        if (genome.IsHomozygous("extension", "wildtype") &&
            genome.HasAllele("agouti", "black") &&
            !genome.HasAllele("mealy", "wildtype") &&
            genome.IsHomozygous("dun", "nodun") &&
            genome.IsHomozygous("cream", "wildtype")) return greyed;

        // Dilution base selection
        int ti;
        if (genome.HasAllele("cream", "cream"))
        {
            if (genome.HasAllele("mealy", "wildtype") && genome.HasAllele("dun", "wildtype"))
                ti = creamMealyDun;
            else if (genome.HasAllele("mealy", "wildtype"))
                ti = creamMealy;
            else if (genome.HasAllele("dun", "wildtype"))
                ti = creamDun;
            else
                ti = cream;
        }
        else
        {
            if (genome.HasAllele("mealy", "wildtype") && genome.HasAllele("dun", "wildtype"))
                ti = mealyDun;
            else if (genome.HasAllele("mealy", "wildtype"))
                ti = mealy;
            else if (genome.HasAllele("dun", "wildtype"))
                ti = dun;
            else if (genome.IsHomozygous("extension", "wildtype") && genome.HasAllele("agouti", "black"))
                ti = greyed;
            else
                ti = base_;
        }

        // Homozygous red extension → +2, otherwise homozygous black agouti → +1
        if (genome.IsHomozygous("extension", "red")) return ti + 2;
        if (genome.IsHomozygous("agouti", "black")) return ti + 1;
        return ti;
    }
}
