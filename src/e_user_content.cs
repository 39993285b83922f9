/// <summary>
/// e_null_type is -1, then e_item_type is 0 and the default, and e_skill_type is 1.
/// </summary>
public enum e_user_content
{
    e_null_type = -1,

    e_item_type,

	e_skill_type
}
