/*
 * Sends DingTalk work notifications over the HTTP API. GetAccessToken exchanges the app key and
 * secret from the DD_KEY and DD_SECRET environment variables for a token. SendInformation needs
 * that token to post an action-card message to one or more users. Both calls build their URLs from
 * AllCore.url and block until the response arrives.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static System.Environment;
namespace HH.Dingtalk.Core
{
    public static class AllCore
    {
        public static string url = GetEnvironmentVariable("DD_URL") ?? "https://oapi.dingtalk.com";
        public static string agentId = GetEnvironmentVariable("DD_AGENT");
    }
    public static class DingTalks
    {
        public static string SendInformation(string agentId, string userId, string title, string text, string buttonTitle, string buttonUrl, string accessToken)
        {
            var card = new { title, markdown = text, single_title = buttonTitle, single_url = buttonUrl };
            string body = JsonConvert.SerializeObject(new { agent_id = agentId, userid_list = userId, msg = new { msgtype = "action_card", action_card = card } });
            // The reply body is returned whatever the HTTP status, because PostAsync does not
            // throw on an error status.
            return new HttpClient().PostAsync(AllCore.url + "/topapi/message/corpconversation/asyncsend_v2?access_token=" + accessToken, new StringContent(body, null, "application/json")).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
namespace HH.Dingtalk.Core.AccessToken
{
    public static class AccessToken
    {
        public static string GetAccessToken()
        {
            string res = new HttpClient().GetStringAsync(AllCore.url + "/gettoken?appkey=" + GetEnvironmentVariable("DD_KEY") + "&appsecret=" + GetEnvironmentVariable("DD_SECRET")).Result;
            // Gives null when the reply has no access_token field.
            return (string)JObject.Parse(res)["access_token"];
        }
    }
}
