/*
 * Opens a WCF ServiceHost for each service listed in the executable's system.serviceModel
 * configuration whose name matches a type in the SimServer assembly. A name with no matching type
 * is skipped. A host that fails to open is logged and the loop moves on. The hosts are not kept,
 * so nothing here closes them.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Configuration;

namespace SimServer
{
    public class ServiceManager
    {
        public static void StartHosting()
        {

            Configuration serverConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            string assemblyName = "SimServer";
            Assembly sqlSMSSimServerAssembly = Assembly.Load(assemblyName);

            if (sqlSMSSimServerAssembly == null)
            {
                throw new NullReferenceException("未找到服务配置信息");
            }
            ServiceModelSectionGroup sectionGroup = (ServiceModelSectionGroup)serverConfig.GetSectionGroup("system.serviceModel");

            foreach (ServiceElement serviceInfo in sectionGroup.Services.Services)
            {
                try
                {
                    // The configured service name has to be the full type name including the
                    // namespace, such as SimServer.WCFSubscriptionService; otherwise GetType
                    // returns null.
                    Type implType = sqlSMSSimServerAssembly.GetType(serviceInfo.Name);
                    if (implType != null)
                    {
                        // ServiceHost takes its endpoints from the configuration entry whose name
                        // matches this type.
                        ServiceHost host = new ServiceHost(implType);
                        host.Open();
                    }

                }
                catch (Exception ex)
                {
                    VELLENO.Common.LogManager.WriteLog(ex);
                }
            }
        }
    }
}
