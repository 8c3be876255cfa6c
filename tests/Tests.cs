/*
 * Runs each genotype through Program.TextureIndex, which reads modinfo.json, starts the mod system
 * and lets the EquusFerus interpreter write textureIndex on a fresh entity, then compares that
 * number. Every case starts the mod again, re-registering its interpreter under the same name.
 */
using EquusFerus;
using Xunit;

/// <summary>
/// Zip pairs the five gene names with the space-separated pairs, so cream/wildtype red/red ...
/// gives cream=cream/wildtype, extension=red/red and so on; a string with fewer pairs drops the
/// last genes.
/// </summary>
public class Tests
{
    [Fact]
    public void LoadsTheMod()
    {
        // Runs the whole startup first, so StartPre and Start have run before HarmonyInstance is
        // read.
        PicksTheCoatTexture("wildtype/wildtype wildtype/red black/black nodun/wildtype nomealy/nomealy", 7);
        Assert.Equal("equusferus", EquusFerusModSystem.HarmonyInstance.Id);
    }

    // Alleles of cream, extension, agouti, dun and mealy, in that order.
    [Theory]
    [InlineData("cream/cream red/red black/black wildtype/wildtype wildtype/wildtype", 24)]
    [InlineData("wildtype/wildtype wildtype/wildtype black/wildtype nodun/nodun nomealy/nomealy", 25)]
    [InlineData("wildtype/wildtype wildtype/wildtype black/wildtype nodun/nodun2 nomealy/nomealy", 25)]
    [InlineData("wildtype/wildtype red/wildtype wildtype/wildtype nodun/nodun nomealy/nomealy", 0)]
    [InlineData("wildtype/wildtype wildtype/wildtype black/wildtype nodun/nodun wildtype/nomealy", 3)]
    [InlineData("wildtype/wildtype red/wildtype wildtype/wildtype wildtype/nodun nomealy/nomealy", 6)]
    [InlineData("wildtype/wildtype red/red black/black wildtype/wildtype wildtype/wildtype", 11)]
    [InlineData("cream/wildtype red/wildtype wildtype/wildtype nodun/nodun nomealy/nomealy", 12)]
    [InlineData("cream/wildtype red/wildtype black/black nodun/nodun wildtype/wildtype", 16)]
    [InlineData("cream/wildtype red/red wildtype/wildtype wildtype/nodun nomealy/nomealy", 20)]
    [InlineData("cream/wildtype red/wildtype wildtype/wildtype wildtype/wildtype wildtype/nomealy", 21)]
    public void PicksTheCoatTexture(string alleles, int textureIndex) =>
        Assert.Equal(textureIndex, Program.TextureIndex(
            new[] { "cream", "extension", "agouti", "dun", "mealy" }.Zip(alleles.Split(' '), (gene, pair) => $"{gene}={pair}").ToArray()));
}
