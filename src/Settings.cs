/// <summary>
/// Game-wide values; segmentCount reads Quality.setting on each access, giving 4 under High and 2
/// otherwise.
/// </summary>
public static class Settings {

    public const float TAKE_CORNER_DISTANCE = 10;

    public static int segmentCount
    {
        get
        {
            switch (Quality.setting)
            {
                case Quality.Preset.High:
                    return 4;
            }

            return 2;
        }
    }
}
