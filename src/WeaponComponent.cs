namespace Police_Station_Armory_Loadouts_Creator.Types
{
    /// <summary>
    /// The game's names for the attachments and extended clips of the weapons in EWeaponHash. Only
    /// the names are used: they are what the XML file and Description hold.
    /// </summary>
    public enum WeaponComponent
    {
        COMPONENT_AT_PI_FLSH,
        COMPONENT_AT_AR_FLSH,
        COMPONENT_AT_PI_SUPP,
        COMPONENT_AT_PI_SUPP_02,
        COMPONENT_AT_AR_SUPP,
        COMPONENT_AT_AR_SUPP_02,
        COMPONENT_AT_SR_SUPP,
        COMPONENT_AT_AR_AFGRIP,
        COMPONENT_AT_SCOPE_MACRO,
        COMPONENT_AT_SCOPE_MACRO_02,
        COMPONENT_AT_SCOPE_SMALL,
        COMPONENT_AT_SCOPE_SMALL_02,
        COMPONENT_AT_SCOPE_MEDIUM,
        COMPONENT_AT_SCOPE_LARGE,
        COMPONENT_AT_SCOPE_MAX,
        COMPONENT_AT_RAILCOVER_01,
        COMPONENT_PISTOL_CLIP_02,
        COMPONENT_COMBATPISTOL_CLIP_02,
        COMPONENT_APPISTOL_CLIP_02,
        COMPONENT_PISTOL50_CLIP_02,
        COMPONENT_MICROSMG_CLIP_02,
        COMPONENT_SMG_CLIP_02,
        COMPONENT_ASSAULTSMG_CLIP_02,
        COMPONENT_ASSAULTRIFLE_CLIP_02,
        COMPONENT_CARBINERIFLE_CLIP_02,
        COMPONENT_ADVANCEDRIFLE_CLIP_02,
        COMPONENT_MG_CLIP_02,
        COMPONENT_COMBATMG_CLIP_02,
        COMPONENT_ASSAULTSHOTGUN_CLIP_02
    }
}
