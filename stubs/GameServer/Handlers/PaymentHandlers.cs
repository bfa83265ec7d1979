// Game server stand-in: "make_payment" verifies an in-app purchase's receipt with the store. No store
// pays the stand-in, so every purchase is refused as unpaid and nothing is granted; the refusal names the
// purchase's RequestId:[...] so that the client can end its pending purchase.
using selrizo;

namespace GameServer.Handlers
{
    public static class PaymentHandlers
    {
        [Command("make_payment")]
        static MakePurchaseResponse MakePayment(MakePurchaseRequest request, Profile profile)
        {
            throw new CommandError((int)RequestErrorCode.PurchaseIsNotValid, "Unpaid purchase " + request.PurchaseId + " RequestId:[" + request.RequestId + "]");
        }
    }
}
