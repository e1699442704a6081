/*
 * A Subject fixed to SubjectType.Transmitter, known only by its id.
 */
namespace ZALVINIA.Hub.Model
{
    public class Transmitter : Subject
    {
        public Transmitter(string id) : base(SubjectType.Transmitter, id)
        {
        }
    }
}
