using System.Collections.Generic;

/// <summary>
/// A mailbox row: its mails, one unit each, in the order InitUnit added them.
/// </summary>
public class ui_mail_row_container : ui_unit_row_container
{
	public List<FenteRio.st_mail> _lst_mail = new List<FenteRio.st_mail>();

	public void InitUnit(FenteRio.st_mail p_mail, int p_code)
	{
		// Listed before base.InitUnit adds the unit, so unit i shows _lst_mail[i].
		_lst_mail.Add(p_mail);
		base.InitUnit(p_code);
	}
}
