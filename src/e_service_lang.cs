/// <summary>
/// e_invalid is -1 and e_kor is explicitly 0, so an unset value reads as e_kor; e_max at 4 counts
/// the languages.
/// </summary>
public enum e_service_lang
{
    e_invalid = -1,

    e_kor = 0,

	e_tw,

	e_jp,

	e_en,

	e_max
}
