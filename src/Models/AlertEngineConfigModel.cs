/*
 * Empty model class that carries no data, only a parameterless constructor.
 */
namespace bravator.Models
{
    public class AlertEngineConfigModel
    {
        public AlertEngineConfigModel()
        {

        }
    }
}
