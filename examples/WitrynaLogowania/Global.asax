<%@ Application Language="C#" Inherits="WitrynaLogowania.Global" %>
