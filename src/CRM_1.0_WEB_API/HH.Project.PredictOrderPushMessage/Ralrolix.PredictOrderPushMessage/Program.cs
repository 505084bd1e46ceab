/*
 * Sends DingTalk reminders for day-visit records whose predicted order date is today. Customers,
 * visit stages and persons are loaded whole into memory, and only the matching visit records are
 * filtered in the database. Each record is joined in memory to its customer, the creator's PsnNum
 * (the recipient) and the customer's visit stage name. Only stages whose name contains M5 or M6
 * trigger a message.
 */
using HH.Dingtalk.Core;
using HH.Dingtalk.Core.AccessToken;
using HH.Project.Data;
using HH.Project.Dtos;
using HH.Project.Dtos.世达;
using HH.Project.Utils.Log;
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Linq;
namespace Ralrolix.PredictOrderPushMessage
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                SqlSugarContext sqlSugarContext = new SqlSugarContext();
                using (var db = sqlSugarContext.DbContext)
                {

                    var cusList = db.Queryable<CUS_Customer>().ToList();
                    var visitStageList = db.Queryable<DV_VisitStage>().ToList();
                    var personList = db.Queryable<OR_Person>().ToList();
                    DateTime dateNow = DateTime.Now;

                    // DateIsSame with DateType.Day compares calendar days only, so any time of day
                    // on today's date matches.
                    var selList = db.Queryable<DV_DayVisitRecord>().Where(w => w.PredictOrderDate != null && SqlFunc.DateIsSame(dateNow, Convert.ToDateTime(w.PredictOrderDate), DateType.Day)).ToList();
                    LogHelper.WriteLog("需要推送的id：" + JsonConvert.SerializeObject(selList.Select(s => s.Id).ToList()), "OP");

                    foreach (var item in selList)
                    {
                        var cusInfo = cusList.FirstOrDefault(w => w.Id == item.VisitCustomerId);
                        var sendUser = personList.FirstOrDefault(f => f.Id == item.IdCreater)?.PsnNum;
                        // A missing customer or a null visitStage becomes 0 and is looked up like
                        // any other id; if no stage matches, the record is skipped.
                        var visitStageId = cusInfo?.visitStage ?? 0;
                        string visitStage = visitStageList.FirstOrDefault(f => f.Id == visitStageId)?.Name;
                        if (visitStage != null && (visitStage.Contains("M6") || visitStage.Contains("M5")))
                        {
                            //发送钉钉消息
                            string title = "日拜访提醒";
                            string message = "您在" + item.VisitTime + "拜访了客户：【" + cusInfo.CompanyName + "】，并预估将在今天成单/签约，点击“查看详情”创建拜访计划。";
                            string url = "http://203.0.113.10:12732/Mobile/#/list?isGetOrder=ture&id=" + item.Id.ToString();
                            // A new access token is requested for each message, and sendUser is
                            // null when the creator is not among the persons.
                            DingTalks.SendInformation(AllCore.agentId, sendUser, title, message, "查看详情", url, AccessToken.GetAccessToken());
                        }
                    }
                    LogHelper.WriteLog("推送完成", "OP");
                    Console.WriteLine("完成");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, "预估成单时间 发送消息报错");
                Console.WriteLine(ex.Message);
            }
            // The exit code is 0 both after success and after a logged exception.
            Environment.Exit(0);
        }
    }
}
