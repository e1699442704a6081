/*
 * A Subject fixed to SubjectType.Recipient, known only by its id.
 */
namespace ZALVINIA.Hub.Model
{
    public class Recipient : Subject
    {
        public Recipient(string id) : base(SubjectType.Recipient, id)
        {
        }
    }
}
