/*
 * A settings screen type with no members beyond SettingsScreen's.
 */
using UnityEngine;

public class IS_SettingsMisc : SettingsScreen {

}
