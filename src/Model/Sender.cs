/*
 * A Subject fixed to SubjectType.Sender, known only by its id.
 */
namespace ZALVINIA.Hub.Model
{
    public class Sender : Subject
    {
        public Sender(string id) : base(SubjectType.Sender, id)
        {
        }
    }
}
