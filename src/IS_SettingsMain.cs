/*
 * A settings screen that adds nothing beyond SettingsScreen's own behavior.
 */
using UnityEngine;

public class IS_SettingsMain : SettingsScreen {

}
