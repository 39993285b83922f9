/// <summary>
/// Mail gift content kinds counted up from 0, with e_invalid set below them at -1.
/// </summary>
public enum e_mail_gift_content_type
{
    e_invalid = -1,

    e_conpon_event,

    e_default,

    e_by_service_lang
}
