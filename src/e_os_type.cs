/// <summary>
/// Two values: android is explicitly 0 and iphone_or_else is 1, so an unset value means android.
/// </summary>
public enum e_os_type
{
    android = 0,

    iphone_or_else
}
