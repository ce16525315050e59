/*
 * Works out which named shader, if any, a tile entity should be drawn with. A tile entity that
 * reports itself as a ghost always gets "GhostShader". Otherwise the first string in its
 * variation's tags that names a known shader tag decides, and failing that, the tags of its entity
 * template are searched. Two static lookup tables, filled lazily by CheckDictionaries before every
 * lookup, turn tag names into tags and tags into shader names. UseSpecialShader wraps the
 * tile-entity lookup into a yes/no answer.
 */
using System.Collections.Generic;

public class ShaderTagsHandler
{
    /// <summary>
    /// Maps each shader tag to the shader name returned to callers. It is null until
    /// CheckDictionaries first runs, and that null is how CheckDictionaries knows to fill it.
    /// </summary>
    private static Dictionary<EntityTemplateTags, string> ShaderNameByEntityTemplateTag = null;
    /// <summary>
    /// Maps a tag's enum member name, as produced by ToString, back to the tag. Variation tag
    /// strings must therefore match the member name exactly and case-sensitively, e.g. "iceShader",
    /// not "IceShader". It holds the same tags as the table above. A tag added only here is
    /// recognised from a variation but gets no shader name, and a tag added only above is never
    /// recognised from a variation.
    /// </summary>
    private static Dictionary<string, EntityTemplateTags> EntityTemplateTagFromString;

    /// <summary>
    /// All state is static, so an instance carries nothing and the static methods need no instance.
    /// </summary>
    public ShaderTagsHandler ()
    {
    }
    /// <summary>
    /// Builds each table only while it is still null, so after the first call each lookup pays just
    /// two null checks. Both GetShaderName overloads call this first because nothing else fills the
    /// tables.
    /// </summary>
    private static void CheckDictionaries()
    {
        if (ShaderNameByEntityTemplateTag == null)
        {
            ShaderNameByEntityTemplateTag = new Dictionary<EntityTemplateTags, string>();

            ShaderNameByEntityTemplateTag[EntityTemplateTags.ghostShader] = "GhostShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.iceShader] = "IceShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.iceAssassinShader] = "IceAssassinShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.blackOniShader] = "BlackOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.redOniShader] = "RedOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.greenOniShader] = "GreenOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.orangeOniShader] = "OrangeOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.yellowNinjaShader] = "YellowNinjaShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.blueNinjaShader] = "BlueNinjaShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.greenNinjaShader] = "GreenNinjaShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.blackNinjaShader] = "BlackNinjaShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.darkAssassinShader] = "DarkAssassinShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.rainbowDragonShader] = "RainbowDragonShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.rainbowOniShader] = "RainbowOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.darknessShader] = "DarknessShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.redGhostShader] = "RedGhostShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.blueGhostShader] = "BlueGhostShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.yellowGhostShader] = "YellowGhostShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.whiteOniShader] = "WhiteOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.whiteYellowOniShader] = "WhiteYellowOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.tealOniShader] = "TealOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.purpleOniShader] = "PurpleOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.clayBlueOniShader] = "ClayBlueOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.indigoOniShader] = "IndigoOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.limeBlueOniShader] = "LimeBlueOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.limeOrangeOniShader] = "LimeOrangeOniShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.essenceCartShader] = "EssenceCartShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.ingotCartShader] = "IngotCartShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.onyxCartShader] = "OnyxCartShader";
            ShaderNameByEntityTemplateTag[EntityTemplateTags.diamondCartShader] = "DiamondCartShader";
        }

        if (EntityTemplateTagFromString == null)
        {
            EntityTemplateTagFromString = new Dictionary<string, EntityTemplateTags>();

            EntityTemplateTagFromString[EntityTemplateTags.ghostShader.ToString()] = EntityTemplateTags.ghostShader;
            EntityTemplateTagFromString[EntityTemplateTags.iceShader.ToString()] = EntityTemplateTags.iceShader;
            EntityTemplateTagFromString[EntityTemplateTags.iceAssassinShader.ToString()] = EntityTemplateTags.iceAssassinShader;
            EntityTemplateTagFromString[EntityTemplateTags.blackOniShader.ToString()] = EntityTemplateTags.blackOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.redOniShader.ToString()] = EntityTemplateTags.redOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.greenOniShader.ToString()] = EntityTemplateTags.greenOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.orangeOniShader.ToString()] = EntityTemplateTags.orangeOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.yellowNinjaShader.ToString()] = EntityTemplateTags.yellowNinjaShader;
            EntityTemplateTagFromString[EntityTemplateTags.blueNinjaShader.ToString()] = EntityTemplateTags.blueNinjaShader;
            EntityTemplateTagFromString[EntityTemplateTags.greenNinjaShader.ToString()] = EntityTemplateTags.greenNinjaShader;
            EntityTemplateTagFromString[EntityTemplateTags.blackNinjaShader.ToString()] = EntityTemplateTags.blackNinjaShader;
            EntityTemplateTagFromString[EntityTemplateTags.darkAssassinShader.ToString()] = EntityTemplateTags.darkAssassinShader;
            EntityTemplateTagFromString[EntityTemplateTags.rainbowDragonShader.ToString()] = EntityTemplateTags.rainbowDragonShader;
            EntityTemplateTagFromString[EntityTemplateTags.rainbowOniShader.ToString()] = EntityTemplateTags.rainbowOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.darknessShader.ToString()] = EntityTemplateTags.darknessShader;
            EntityTemplateTagFromString[EntityTemplateTags.redGhostShader.ToString()] = EntityTemplateTags.redGhostShader;
            EntityTemplateTagFromString[EntityTemplateTags.blueGhostShader.ToString()] = EntityTemplateTags.blueGhostShader;
            EntityTemplateTagFromString[EntityTemplateTags.yellowGhostShader.ToString()] = EntityTemplateTags.yellowGhostShader;
            EntityTemplateTagFromString[EntityTemplateTags.purpleOniShader.ToString()] = EntityTemplateTags.purpleOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.whiteOniShader.ToString()] = EntityTemplateTags.whiteOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.whiteYellowOniShader.ToString()] = EntityTemplateTags.whiteYellowOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.tealOniShader.ToString()] = EntityTemplateTags.tealOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.clayBlueOniShader.ToString()] = EntityTemplateTags.clayBlueOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.indigoOniShader.ToString()] = EntityTemplateTags.indigoOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.limeBlueOniShader.ToString()] = EntityTemplateTags.limeBlueOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.limeOrangeOniShader.ToString()] = EntityTemplateTags.limeOrangeOniShader;
            EntityTemplateTagFromString[EntityTemplateTags.ingotCartShader.ToString()] = EntityTemplateTags.ingotCartShader;
            EntityTemplateTagFromString[EntityTemplateTags.essenceCartShader.ToString()] = EntityTemplateTags.essenceCartShader;
            EntityTemplateTagFromString[EntityTemplateTags.diamondCartShader.ToString()] = EntityTemplateTags.diamondCartShader;
            EntityTemplateTagFromString[EntityTemplateTags.onyxCartShader.ToString()] = EntityTemplateTags.onyxCartShader;
        }
    }

    /// <summary>
    /// Returns true only for a real shader name. A null result (a null tile entity, or a variation
    /// tag with no shader name) counts as no special shader, and so does the template path's "none"
    /// default. Example: a non-ghost entity with no matching variation tags, whose template has no
    /// shader tags, gets "none", so the answer is false.
    /// </summary>
    public static bool UseSpecialShader(TileEntity tileEntity)
    {
        string shaderName = GetShaderName(tileEntity);
        return 
            !string.IsNullOrEmpty(shaderName) &&
            shaderName != "none";
    }

    /// <summary>
    /// Returns null for a null tile entity, "GhostShader" for ghosts, and otherwise a shader name
    /// or the template overload's "none".
    /// </summary>
    public static string GetShaderName(TileEntity tileEntity)
    {
        CheckDictionaries();
        
        string ret = null;

        if (tileEntity != null)
        {
            // Ghost status overrides every tag on both the variation and the template.
            if (tileEntity.IsGhost())
            {
                ret = "GhostShader";
            }
            else
            {
                EntityTemplateTags tag = EntityTemplateTags.none;

                if (tileEntity.Variation != null &&
                    tileEntity.Variation.tags != null)
                {
                    // The first string that names a known tag wins, in the order the variation
                    // lists them. Later strings are not examined.
                    foreach (string tagAsString in tileEntity.Variation.tags)
                    {
                        if (EntityTemplateTagFromString.TryGetValue(tagAsString, out tag))
                        {
                            break;
                        }
                    }
                }

                // A tag of none sends the lookup to the template overload, and that overload's
                // "none" default then becomes this method's result.
                if (tag == EntityTemplateTags.none)
                {
                    ret = GetShaderName(tileEntity.template);
                }
                else
                {
                    string shaderName = null;

                    // Both tables cover the same tags, so a tag found by name normally has a
                    // shader name. If it does not, ret stays null.
                    if (ShaderNameByEntityTemplateTag.TryGetValue(tag, out shaderName))
                    {
                        ret = shaderName;
                    }
                }
            }
        }

        return ret;
    }

    public static string GetShaderName(EntityTemplate template)
    {
        CheckDictionaries();
        
        // "none" rather than null marks a template without a shader tag. UseSpecialShader treats
        // it the same as null.
        string ret = "none";

        if (template != null)
        {
            HashSet<EntityTemplateTags> templateTags = template.Tags;
            if (templateTags != null)
            {
                // The first tag with a shader name wins. If a template holds several such tags,
                // the one picked depends on HashSet enumeration order, which the collection does
                // not define.
                foreach (EntityTemplateTags tag in templateTags)
                {
                    string shaderName = null;

                    if (ShaderNameByEntityTemplateTag.TryGetValue(tag, out shaderName))
                    {
                        ret = shaderName;
                        break;
                    }
                }
            }
        }

        return ret;
    }
}
