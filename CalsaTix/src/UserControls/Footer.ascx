<%@ Control Language="C#" AutoEventWireup="true" Inherits="CalsaTix.UserControls.Footer" %>
<p>CalsaTix</p>
