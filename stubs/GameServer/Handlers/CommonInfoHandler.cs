// Game server stand-in: "update_common_info" keeps the club's kit, the shirt's type and its three colours,
// that the request carries, and answers with the club's common info: its name, country and shirt.
using selrizo;

namespace GameServer.Handlers
{
    public static class CommonInfoHandler
    {
        [Command("update_common_info")]
        static UpdateCommonInfo Update(UpdateCommonInfo request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            if (request.TShirt != null)
            {
                detailed.Tshirt = request.TShirt.Clone();
            }
            return new UpdateCommonInfo { DisplayName = detailed.DisplayName, CountryId = detailed.ClubInfo.CountryId, TShirt = detailed.Tshirt.Clone() };
        }
    }
}
