// Registered on every page by NORLAVEX.GarreZo.RenderScripts1; no page code calls into it.
