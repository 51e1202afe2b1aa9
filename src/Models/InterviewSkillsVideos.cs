/*
 * Declares an empty class with no properties, so serializing an instance yields an empty object.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class InterviewSkillsVideos
    {
    }
}
