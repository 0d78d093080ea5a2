/*
 * Declares the security category codes as one enum whose values are mostly assigned implicitly,
 * counting up from 101.
 */
namespace EvExternalCppSharp
{	
	public class EvSecurityNewManaged
	{ 
		/// <summary>
		/// Only the first member and SEC_CAT_REPORT_ADD set a value. Every other member is one more
		/// than the member above it, so inserting, removing or reordering a line shifts the code of
		/// every member after it.
		/// </summary>
		public enum Category
		{
			//Category for User management user, user group, name server
			SEC_CAT_USER_MANAGMENT_USER_MANAGEMENT    =101 ,
			SEC_CAT_USER_MANAGMENT_USER_GROUP_MANAGEMENT          ,
			SEC_CAT_USER_MANAGMENT_NAME_SERVER_MANAGEMENT         ,
			
			//Category for User management users, user groups, name servers view
			SEC_CAT_USER_MANAGMENT_USER_VIEW                       ,
			SEC_CAT_USER_MANAGMENT_USER_GROUP_VIEW                    ,
			SEC_CAT_USER_MANAGMENT_NAME_SERVER_VIEW                  ,

			//Category for User management assocs on an entity
			SEC_CAT_USER_MANAGMENT_ASSOC_ON_ENTITY                ,
			
			SEC_CAT_USER_MANAGEMENT_NAME_SERVER_MANAGE            ,

			SEC_CAT_MONITORING_POLICY_EDIT                        ,
			SEC_CAT_MONITORING_POLICY_EXECUTE                     ,
			SEC_CAT_MONITORING_POLICY_DELETE                      ,

			SEC_CAT_WORKFLOW_EDIT							      ,
			SEC_CAT_WORKFLOW_EXECUTE						      ,
			SEC_CAT_WORKFLOW_DELETE							      ,
			
			SEC_CAT_SCHEDULING_POLICY_CREATE				      ,
			SEC_CAT_SCHEDULING_POLICY_EDIT					      ,
			SEC_CAT_SCHEDULING_POLICY_DELETE				      ,
			SEC_CAT_SCHEDULING_POLICY_ASSOCIATIONS_ADD_REMOVE     ,

			/// <summary>
			/// Works out to 119 (101 plus 18 steps), which matches the explicit value
			/// EvSecurityCheckManaged.Capability gives the same name.
			/// SEC_CAT_SUBCLIENT_POLICY_ASSOCIATION below is 120.
			/// </summary>
			SEC_CAT_RESTORE_OVERWRITE_DATA		                  ,
            SEC_CAT_SUBCLIENT_POLICY_ASSOCIATION                  ,

            /// <summary>
            /// Restarts the numbering at 129, so 121 to 128 have no member. The following members
            /// run 130 to 133, ending with SEC_CAT_WORKFLOW_CREATE at 133.
            /// </summary>
            SEC_CAT_REPORT_ADD                                    = 129,
            SEC_CAT_REPORT_EDIT                                   ,
            SEC_CAT_REPORT_DELETE                                 ,
            SEC_CAT_REPORT_EXECUTE                                ,
            SEC_CAT_WORKFLOW_CREATE
		};
	}
}
