/*
 * Numbering starts at one, so a default zero matches no member.
 */
namespace ZALVINIA.Hub.Model
{
    internal enum SubjectType
    {
        Sender = 1,
        Transmitter = 2,
        Recipient = 3,
        Company = 4,
        Accountant = 5
    }
}
