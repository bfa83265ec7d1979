/// <summary>
/// Lists the badge styles, one value per badge colour or kind.
/// </summary>
public enum BadgeColor
{
	RedBadge,
	GreenBadge,
	GreyBadge,
	BlueBadge,
	YellowBadge,
	OBMENOBadge,
	ProBadge
}
