<%@ Page Language="C#" Inherits="WitrynaLogowania.Strona" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Witryna logowania (przykład)</title></head>
<body>
  <form runat="server">
    <h1>Zalogowany: <%= HttpUtility.HtmlEncode(Uzytkownik) %></h1>
    <p><a href="dane.axd">Dane (moduł 1)</a> | <a href="wyloguj.axd">Wyloguj</a></p>
    <div id="wykres"></div>
  </form>
</body>
</html>
