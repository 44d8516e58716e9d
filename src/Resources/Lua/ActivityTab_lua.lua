-- ActivityTab_lua: the Lua part of a home activity banner (ActivityTabPage). ActivityTabPage.InitData calls onInit
-- after it has filled the names, logos and prize icon; the C# page does the rest.
function onInit()
end
