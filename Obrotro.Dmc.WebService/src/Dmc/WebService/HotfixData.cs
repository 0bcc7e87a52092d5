/*
 * Plain data contract describing one hotfix for a component: its names, file, knowledge-base
 * article and effective date. It has no logic, and every property is serialized under its own
 * name.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
   [DataContract]
   public class HotfixData
   {
       [DataMember]
       public string HotfixId { get; set; }
       [DataMember]
       public string ComponentName { get; set; }
       [DataMember]
       public string ComponentVersion { get; set; }
       [DataMember]
       public string HotfixName { get; set; }
       [DataMember]
       public string HotfixFileName { get; set; }
       [DataMember]
       public string KBArticleName { get; set; }
       [DataMember]
       public string KBArticleUrl { get; set; }
       [DataMember]
       public long EffectiveDate { get; set; }

       public HotfixData()
       {
       }
   }
}
